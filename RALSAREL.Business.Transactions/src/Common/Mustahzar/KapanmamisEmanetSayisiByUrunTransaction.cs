/*
 * Counts the open consignments of one product by passing the request's id to a database function
 * and reading one number from the first cell of its result. The count goes back in
 * SelectedByIdItem, and failures end as a false success flag rather than an exception.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.Common.Mustahzar
{
    /// <summary>
    /// Counts the open consignments of one product.
    /// </summary>
    public class KapanmamisEmanetSayisiByUrunTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            // A request of another type becomes null, and reading request.id below then throws
            // inside the try, so no query runs and the flag is false.
            ObjectSelectByIdRequest request = RequestMessage as ObjectSelectByIdRequest;
            ObjectSelectByIdResponse response = new ObjectSelectByIdResponse();
            // Fetched outside the try, so a failure here reaches the caller as an exception.
            var executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag bag = new ParameterBag();

                bag.AddNewParameter("_urun_id", request.id);


                var result = executer.ExecuteSpReader("fun_urun_emanet_sayisi_getir", bag);

                // Without a result set, the success flag and SelectedByIdItem keep their defaults.
                if (result.HasValue)
                {
                    response.IsTransactionSuccess = true;
                    int emanetSayisi = 0;
                    // A null or non-numeric value gives 0. An empty table throws on Rows[0] and
                    // lands in the catch.
                    int.TryParse(result.FirstTable.Rows[0][0].ToString(), out emanetSayisi);
                    response.SelectedByIdItem = emanetSayisi;

                }

            }
            catch (Exception)
            {

                response.IsTransactionSuccess = false;
            }

            return response;

        }
    }
}
