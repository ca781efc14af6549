/*
 * Loads one takas log entry by id through a database function, maps the first returned table to
 * ralsarel_view_takas_log and keeps only the first row.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Logs;

using System;
using System.Linq;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Logs
{
    public class UserLogTakasSelectByIdTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByIdRequest request = RequestMessage as ObjectSelectByIdRequest;
            ObjectSelectByIdResponse response = new ObjectSelectByIdResponse();

            var commandExecuter = Build.GetCommandExecuter(true);

            try
            {
                var parameters = new ParameterBag();
                parameters.AddNewParameter("_id", request.id);

                ResultBag resultBag = commandExecuter.ExecuteSpReader("fun_takas_log_selectbyid", parameters);

                if (resultBag.HasValue)
                {
                    // An empty table gives null through FirstOrDefault while success is still
                    // reported, so callers must check SelectedByIdItem as well as the flag. Any
                    // extra rows are discarded.
                    response.SelectedByIdItem =
                        MappingHelper.MapMultipleObjectToArray<ralsarel_view_takas_log>(resultBag.FirstTable)
                            .ToList()
                            .FirstOrDefault();

                    // The flag is set only here, so a result without a value leaves it as the
                    // response created it. An exception sets it false.
                    response.IsTransactionSuccess = true;
                }
            }
            catch (Exception)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
