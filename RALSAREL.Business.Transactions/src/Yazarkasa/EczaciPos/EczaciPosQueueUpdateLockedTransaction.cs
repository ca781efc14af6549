/*
 * Sets the locked value of one EczaciPos queue entry, selected by id, through
 * fun_eczacipos_queue_list_locked_update. On success the response echoes that id back.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.BusinessMessages.Yazarkasa.EczaciPos;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Yazarkasa.EczaciPos
{
    public class EczaciPosQueueUpdateLockedTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as EczaciPosQueueUpdateLockedRequest;

            EczaciPosQueueUpdateLockedResponse response = new EczaciPosQueueUpdateLockedResponse();

            var connector = Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                var parametreler = new ParameterBag();
                parametreler.AddNewParameter("_id", request.id);
                parametreler.AddNewParameter("_locked", request.locked);

                var table = connector.ExecuteSpReader("fun_eczacipos_queue_list_locked_update", parametreler);
                // Success only needs a returned table; its contents are never read. With no table,
                // the flag stays as the response was created and id is not set.
                if (table.HasValue)
                {
                    response.IsTransactionSuccess = true;
                    response.id = request.id;
                }
            }
            catch (System.Exception)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
