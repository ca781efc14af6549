/*
 * Saves a ralsarel_tbl_recete_teslim_alan_silinenler record by building parameters from the
 * InsertItem and calling fun_recete_teslim_alan_silinenler_insert. On success the object that was
 * passed in is returned as InsertedItem. Errors inside the try block are logged and show up only
 * in IsTransactionSuccess.
 */
using System;
using System.Reflection;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Medula
{
    public class ReceteTeslimAlanSilinenInsertTransaction : BaseBusinessTransaction
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var castedRequestMessage = requestMessage as ObjectInsertRequest;
            var responseMessage = new ObjectInsertResponse();

            // The cast and the InsertItem read run before the try block. A null request therefore
            // throws out of the method instead of being logged.
            ralsarel_tbl_recete_teslim_alan_silinenler insertingItem = castedRequestMessage.InsertItem as ralsarel_tbl_recete_teslim_alan_silinenler;

            ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                ParameterBag parameters = ParameterHelper.UpdateParametersBuilder.Build<ralsarel_tbl_recete_teslim_alan_silinenler>(insertingItem);
                
                ResultBag newNoteIdResultBag = executer.ExecuteSpReader("fun_recete_teslim_alan_silinenler_insert", parameters);

                responseMessage.IsTransactionSuccess = true;
                // InsertedItem is the caller's own object, not data read back from the database,
                // so values the function generates are not reflected in it.
                responseMessage.InsertedItem = insertingItem;
            }
            catch (Exception ex)
            {
                responseMessage.IsTransactionSuccess = false;
                log.Error("[ReceteTeslimAlanSilinenInsertTransaction]: silinmek istenen teslim alan bilgisi kaydedilirken bir hata ile karşılaşıldı.", ex);
            }

            return responseMessage;
        }
    }
}
