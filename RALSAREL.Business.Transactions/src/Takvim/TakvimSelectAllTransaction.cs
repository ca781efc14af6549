/*
 * Reads every appointment row through a parameterless stored function and returns them as an array
 * of ralsarel_tbl_takvim_appointment in SelectedAllItem.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.BusinessMessages.CommonMessages;

namespace RALSAREL.Business.Transactions.Takvim
{
  public  class TakvimSelectAllTransaction:BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectAllResponse Response = new ObjectSelectAllResponse();
            ICommandExecuter cmd = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ResultBag result = cmd.ExecuteSpReader("fun_takvim_appointment_selectall");
                // With no rows SelectedAllItem stays unset while success is still reported.
                if (result.HasValue)
                {
                    Response.SelectedAllItem = MappingHelper
                        .MapMultipleObjectToArray<ralsarel_tbl_takvim_appointment>(result.FirstTable);
                }
                Response.IsTransactionSuccess = true;
            }
            catch 
            {
                // Every exception is swallowed without logging.
                Response.IsTransactionSuccess = false;
            }
            return Response;
        }
    }
}
