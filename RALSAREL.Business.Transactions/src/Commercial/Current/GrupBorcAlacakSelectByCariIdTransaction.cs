/*
 * Calls the stored function fun_hasta_grup_borc_selectbycariid with the request's CariId as
 * _cari_id and maps the first result table to an array of ralsarel_view_cari_hasta_liste. Any
 * exception is caught and reported only as a failed response.
 */
using System;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Common.Objects.BusinessMessages.Current;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Commercial.Current
{
    /// <summary>
    /// Returns the group debt and credit list for an account id.
    /// </summary>
    public class GrupBorcAlacakSelectByCariIdTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // Any other request type yields null here, so reading CariId below throws inside the
            // try block and the response reports failure.
            var requestMessage = RequestMessage as GrupBorcAlacakSelectByCariIdRequest;
            var responseMessage = new GrupBorcAlacakSelectByCariIdResponse();
            // A new executer is always taken here, so this read does not join an executer carried
            // on the request.
            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                ParameterBag parameter = new ParameterBag();

                parameter.AddNewParameter("_cari_id", requestMessage.CariId);

                var resultBag = commandExecuter.ExecuteSpReader("fun_hasta_grup_borc_selectbycariid", parameter);

                // Success is set only when rows exist. An empty result is indistinguishable from
                // an error.
                if (resultBag.HasValue)
                {
                    responseMessage.BorcAlcacakSelectIds = RALSAREL.Common.Helpers.MappingHelper.MapMultipleObjectToArray<ralsarel_view_cari_hasta_liste>(resultBag.FirstTable);

                    responseMessage.IsTransactionSuccess = true;
                }
            }
            catch (Exception)
            {

                // The exception is swallowed without an exception log, so callers see only the
                // false flag.
                responseMessage.IsTransactionSuccess = false;
            }
            return responseMessage;
        }
    }
}
