/*
 * Removes the receipt-printing mark from sales. It passes the sale invoice ids from a
 * YazarKasaFisBasimCikarmaObjectsRequest to a database function and ignores the result. Only
 * IsTransactionSuccess is set, and failures are not logged.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Raporlar;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using System;

namespace RALSAREL.Business.Transactions.Reports.Satis
{
    public class YazarKasaFisBasimCikarma : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var message = requestMessage as YazarKasaFisBasimCikarmaObjectsRequest;

            #region Define variables
            YazarKasaFisBasimObjectsSelectRespose response = new YazarKasaFisBasimObjectsSelectRespose();
           

            #endregion
            #region DB
            // Created outside the try, so a failure here propagates to the caller.
            var DBExecutor = Build.GetCommandExecuter();
            try
            {
                var paramBag = new ParameterBag();

                // The value is bound under a list-named parameter as is.
                paramBag.AddNewParameter("satis_fatura_id_list", message.satis_fatura_id, false);
                var result = DBExecutor.ExecuteSpReader("fun_yazarkasa_fis_basim_cikarma", paramBag);
                // True only means the call did not throw; FisList is never filled by this
                // transaction.
                response.IsTransactionSuccess = true;
             }
            catch (Exception ex)
            {
                // A null message (another request type) also ends here, with no log entry.
                response.IsTransactionSuccess = false;
            }
            #endregion
            return response;
        }

    }
}
