/*
 * Removes ralsarel_tbl_recete_teslim_alan_silinenler entries matching recete_sahibi_id and
 * teslim_alan_id through fun_recete_teslim_alan_silinenler_delete. Only those two fields of the
 * DeleteItem are sent, and any other values on the object are ignored. The executer is taken
 * before the try block, while the cast and field reads happen inside it, so a wrong request type
 * ends as a logged failure.
 */
using System;
using System.Reflection;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Medula
{
    public class ReceteTeslimAlanSilinenlerDeleteTransaction : BaseBusinessTransaction
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            ObjectDeleteRequest castedRequestMessage = requestMessage as ObjectDeleteRequest;
            var responseMessage = new ObjectDeleteResponse();

            ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                // When DeleteItem is not this type, the as cast gives null and the next field read
                // throws. The catch block turns that into IsTransactionSuccess false.
                ralsarel_tbl_recete_teslim_alan_silinenler deleteItem = castedRequestMessage.DeleteItem as ralsarel_tbl_recete_teslim_alan_silinenler;

                ParameterBag parameters = new ParameterBag();
                parameters.AddNewParameter("_recete_sahibi_id", deleteItem.recete_sahibi_id, false);
                parameters.AddNewParameter("_teslim_alan_id", deleteItem.teslim_alan_id, false);

                executer.ExecuteSpReader("fun_recete_teslim_alan_silinenler_delete", parameters);

                // The function's result is not read, so success does not show whether any row
                // matched.
                responseMessage.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                responseMessage.IsTransactionSuccess = false;
                log.Error("[ReceteTeslimAlanSilinenlerDeleteTransaction]: silinen teslim alan bilgisi silinirken bir hata ile karşılaşıldı.", ex);
            }
            return responseMessage;
        }
    }
}
