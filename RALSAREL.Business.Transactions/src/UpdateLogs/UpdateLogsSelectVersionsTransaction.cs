/*
 * Reads the list of versions that have update logs by calling the fun_updatelogs_selectversions
 * stored function. The first column of each row is returned as a string. Errors are caught without
 * logging and reported as IsTransactionSuccess = false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.UpdateLogs;
using RALSAREL.Data;
using System;
using System.Collections.Generic;


namespace RALSAREL.Business.Transactions.UpdateLogs
{
    public class UpdateLogsSelectVersionsTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            UpdateLogsVersionsResponse _response = new UpdateLogsVersionsResponse();

            var commandExecuter = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var result = commandExecuter.ExecuteSpReader("fun_updatelogs_selectversions");
                // With no result, update_version and the success flag stay as the response was
                // constructed.
                if (result.HasValue)
                {
                    List<string> value = new List<string>();
                    foreach (System.Data.DataRow item in result.FirstTable.Rows)
                    {
                        // Only column 0 is read. A database NULL becomes an empty string through
                        // DBNull.ToString.
                        value.Add(item[0].ToString());
                    }
                    _response.update_version = value;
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
