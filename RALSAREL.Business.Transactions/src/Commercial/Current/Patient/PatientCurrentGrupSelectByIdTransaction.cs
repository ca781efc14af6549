/*
 * Reads one patient group row by id through fun_cari_hasta_grup_select and returns it as
 * SelectedByIdItem of an ObjectSelectByIdResponse. The executer is the request's open one when
 * present; otherwise a new one is built.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Commercial.Current.Patient
{
    public class PatientCurrentGrupSelectByIdTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Transaction statement
        /// </summary>
        /// <param name="RequestMessage"></param>
        /// <returns></returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByIdRequest selectByIdRqMessage = RequestMessage as ObjectSelectByIdRequest;
            ObjectSelectByIdResponse selectByIdRsMessage = new ObjectSelectByIdResponse();

            // Empty group returned when the lookup yields nothing.
            var gsmGrup = new ralsarel_tbl_hasta_cari_grup();

            ICommandExecuter commandExecuter = selectByIdRqMessage.OpenCommandExecuter == null ? RALSAREL.Data.DependencyController.Build.GetCommandExecuter() : selectByIdRqMessage.OpenCommandExecuter;

            try
            {
                ParameterBag SpParameter = new ParameterBag();
                SpParameter.AddNewParameter("_id", selectByIdRqMessage.id);
                var ResTbl = commandExecuter.ExecuteSpReader("fun_cari_hasta_grup_select", SpParameter);
                // Assigned before the check, so SelectedByIdItem is non-null after any call that
                // does not throw.
                selectByIdRsMessage.SelectedByIdItem = gsmGrup;
                if (ResTbl.HasValue)
                {
                    // Success is set only when HasValue is true, so a not-found result and an
                    // exception both leave it unset here.
                    selectByIdRsMessage.IsTransactionSuccess = true;
                    // Only the first row of the first table is mapped; any further rows are
                    // ignored.
                    selectByIdRsMessage.SelectedByIdItem = MappingHelper.MapSingleObject<ralsarel_tbl_hasta_cari_grup>(ResTbl.FirstTable.Rows[0]);
                }
            }
            catch
            {
                selectByIdRsMessage.IsTransactionSuccess = false;
            }

            return selectByIdRsMessage;
        }
    }
}
