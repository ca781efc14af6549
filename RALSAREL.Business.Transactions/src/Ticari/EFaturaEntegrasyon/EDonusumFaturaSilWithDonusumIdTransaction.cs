/*
 * Deletes an e-transformation invoice by passing the request's id to a database function, and
 * reports success when that function returns data. Any exception during the call is caught and
 * reported as a failed transaction instead of reaching the caller.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.BusinessMessages.Ticari.EInvoiceEntegrasyon;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Ticari.EFaturaEntegrasyon
{
    public class EDonusumFaturaSilWithDonusumIdTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            // A request of another type also becomes null through this cast.
            var request = requestMessage as EDonusumFaturaSilRequest;
            var response = new EDonusumFaturaSilResponse();

            // The executer is fetched outside the try block, so a failure here still reaches the
            // caller.
            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var par = new ParameterBag();
                // A null request sends a null id instead of throwing.
                par.AddNewParameter("_donusum_id", request?.DonusumId);
                var dataSet = commandExecuter.ExecuteSpReader("fun_edonusum_ent_delete_invoice", par);

                // Success is reported only when the function returns data; an empty result leaves
                // IsTransactionSuccess at its default.
                if (dataSet.HasValue)
                {
                    response.IsTransactionSuccess = true;
                }
            }
            catch (System.Exception)
            {
                response.IsTransactionSuccess = false;
                return response;
            }
            return response;
        }
    }
}
