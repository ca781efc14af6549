/*
 * Lists the branch records linked to one account id. The id from an ObjectSelectByIdRequest goes
 * into a SQL select on ralsarel_tbl_cari_sube, and the rows that come back are mapped into the
 * response. Any exception is turned into error fields on the response and logged, so the caller
 * always gets an ObjectSelectAllResponse back.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Reflection;


namespace RALSAREL.Business.Transactions.UTS
{
    public class UTSSubeListeGetirTransaction : BaseBusinessTransaction
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByIdRequest _request = RequestMessage as ObjectSelectByIdRequest;
            ObjectSelectAllResponse _response = new ObjectSelectAllResponse();
            try
            {

                // The query is built as plain SQL text from _request.id. If the message is not an
                // ObjectSelectByIdRequest, the `as` cast gives null, this line throws, and control
                // moves to the catch block.
                var sql = $"select * from ralsarel_tbl_cari_sube where cari_id = {_request.id}; ";
                var data = Data.DependencyController.Build.GetCommandExecuter().ExecuteReaderCommand(sql);
                // When there are no rows, SelectedAllItem is left unset, but the call still counts
                // as a success.
                if (data.HasValue)
                {
                    _response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_cari_sube>(data.FirstTable);
                }

                _response.IsTransactionSuccess = true;
            }
            catch (Exception exc)
            {
                // Both flags and the exception message are copied onto the response, so callers
                // can show the text without reading the log.
                _response.HasErrorMessage = true;
                _response.IsTransactionSuccess = false;
                _response.ErrorMessageText = exc.Message;
                log.Error($"[UTSSubeListeGetirTransaction] bir hata oluştur", exc);
            }

            return _response;
        }
    }
}
