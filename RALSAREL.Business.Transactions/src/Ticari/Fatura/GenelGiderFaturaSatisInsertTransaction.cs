/*
 * Sends the two ids from the request to fun_genel_gider_fatura_satis_insert in a single call.
 * IsTransactionSuccess then reflects only whether the reader returned a result with HasValue. Any
 * exception becomes a false result.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Ticari.Fatura
{
    /// <summary>
    /// Links an expense invoice to a sales invoice through one database function, with no explicit
    /// transaction.
    /// </summary>
    public class GenelGiderFaturaSatisInsertTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // If RequestMessage is not this request type, request is null. The parameter lines
            // then throw, and the catch below reports false.
            GenelGiderFaturaSatisInsertRequest request = RequestMessage as GenelGiderFaturaSatisInsertRequest;
            // An update response type is reused here; the caller only reads IsTransactionSuccess.
            GenelGiderFaturaUpdateResponse response = new GenelGiderFaturaUpdateResponse();
            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                ParameterBag parameters = new ParameterBag();
                parameters.AddNewParameter("_gg_fatura_id", request.ggFaturaId, false);
                parameters.AddNewParameter("_satis_fatura_id", request.satisFaturaId, false);

                var result = commandExecuter.ExecuteSpReader("fun_genel_gider_fatura_satis_insert", parameters);
                // Success is judged by the function returning a result set, not by a count of
                // inserted rows.
                if (result.HasValue)
                {
                    response.IsTransactionSuccess = true;
                }
                else
                {
                    response.IsTransactionSuccess = false;
                }
            }
            catch
            {
                // The exception is discarded without logging, so callers only see false.
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
