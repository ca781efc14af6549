/*
 * Reads the institution prescription details for one invoice id and returns them as a single view
 * object. Only the first row of the result is mapped. Success is set only when the result has a
 * value, and any exception marks failure.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class SatisFaturaKurumReceteBilgiTransaction : BaseBusinessTransaction
    {
        #region constants
        /// <summary>
        /// The parameter name the stored function expects for the invoice id.
        /// </summary>
        private const string fatura_id = "_fatura_id";
        #endregion

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as ObjectSelectByIdRequest;
            var response = new ObjectSelectByIdResponse();
            ICommandExecuter manager = Build.GetCommandExecuter();
            try
            {
                ParameterBag hBag = new ParameterBag();
                hBag.AddNewParameter(fatura_id, request.id);
                var data = manager.ExecuteSpReader("fun_satis_kurum_recete_bilgi_select", hBag);
                if (data.HasValue)
                {
                    // Only Rows[0] is mapped; any further rows the function returns are ignored.
                    response.SelectedByIdItem = MappingHelper.MapSingleObject<ralsarel_view_satis_kurum_recete_bilgi>(data.FirstTable.Rows[0]);
                    response.IsTransactionSuccess = true;
                }
            }
            catch(Exception)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
