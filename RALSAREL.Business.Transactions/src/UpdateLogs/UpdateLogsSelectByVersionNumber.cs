/*
 * Reads the update log entries recorded for one version number through the
 * fun_updatelogs_selectlogsbyversion stored function. The function's parameter name is taken from
 * the update_version property of ralsarel_tbl_update_logs, so a change to that model changes the
 * parameter that is sent. Exceptions are caught without logging and become IsTransactionSuccess =
 * false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.UpdateLogs;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Linq;
using System.Reflection;


namespace RALSAREL.Business.Transactions.UpdateLogs
{
    public class UpdateLogsSelectByVersionNumber : BaseBusinessTransaction
    {
        private const string IdentifyColumnField = "update_version";
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            UpdateLogsSelectByVersionNumerRequest _request = RequestMessage as UpdateLogsSelectByVersionNumerRequest;
            UpdateLogsSelectByVersionNumerResponse _response = new UpdateLogsSelectByVersionNumerResponse();
            ralsarel_tbl_update_logs tableModel = new ralsarel_tbl_update_logs();

            ICommandExecuter commandExecuter = Data.DependencyController.Build.GetCommandExecuter();
            string INameVal = string.Empty;
            try
            {
                // GetProperty returns null if the model has no update_version property. The next
                // use of PropertyInfoIden then throws, and the call is reported as a failure.
                PropertyInfo PropertyInfoIden = tableModel.GetType().GetProperty(IdentifyColumnField);
                INameVal = _request.version_number;
                ParameterBag PSelectByIden = new ParameterBag();
                // The name is built as underscore + property name. For update_version that gives
                // "_update_version", the name the stored function expects.
                PSelectByIden.AddNewParameter("_" + PropertyInfoIden.Name, INameVal, false);

                var result = commandExecuter.ExecuteSpReader("fun_updatelogs_selectlogsbyversion", PSelectByIden);
                // When the result has no value, IsTransactionSuccess is not set here, so its value
                // is whatever the response type starts with.
                if (result.HasValue)
                {
                    _response.updateLogs = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_update_logs>(result.FirstTable).ToList();
                    _response.IsTransactionSuccess = true;
                }
            }
            catch (Exception)
            {
                _response.IsTransactionSuccess = false;
            }

            return _response;
        }
    }
}
