/*
 * Sends each entry of request.KurumIndirimList to fun_kurum_indirim_insert_update, making one
 * database call per entry. All calls go through the one executer created in transaction mode.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.IndirimGruplar;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.IndirimGruplari.IndirimGrup
{
    public class KurumIndirimInsertUpdateTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as KurumIndirimEslestirRequest;
            var response = new KurumIndirimEslestirResponse();

            var transactionExecuter = Data.DependencyController.Build.GetCommandExecuter(
                transactionMode: true);
            try
            {
                foreach (var eslestirme in request.KurumIndirimList)
                {
                    // Parameters are built from each entry's properties with the same
                    // ParameterHelper.UpdateParametersBuilder used by the group update
                    // transaction.
                    ParameterBag queryParameters = ParameterHelper.UpdateParametersBuilder.Build(eslestirme);
                    transactionExecuter.ExecuteSpReader(
                        "fun_kurum_indirim_insert_update",
                        queryParameters);


                }
              
                
                // An empty list makes no calls and still reports success. An exception on any
                // entry stops the loop, leaving later entries unsent, and reports false.
                response.IsTransactionSuccess = true;
            }
            catch (System.Exception )
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
