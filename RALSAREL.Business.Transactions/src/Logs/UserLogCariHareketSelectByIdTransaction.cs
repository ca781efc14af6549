/*
 * Loads one cari hareket log entry by id. The id goes to a database function, the whole first
 * table is mapped to ralsarel_view_cari_hareket_log, and only the first mapped row is kept as the
 * response item.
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
    public class UserLogCariHareketSelectByIdTransaction : BaseBusinessTransaction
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

                ResultBag resultBag = commandExecuter.ExecuteSpReader("fun_cari_hareket_log_selectbyid", parameters);

                if (resultBag.HasValue)
                {
                    // If the function returns several rows, FirstOrDefault keeps the first and
                    // discards the rest. An empty table yields null here, while success is still
                    // reported below, so callers should check SelectedByIdItem as well as the
                    // flag.
                    response.SelectedByIdItem =
                        MappingHelper.MapMultipleObjectToArray<ralsarel_view_cari_hareket_log>(resultBag.FirstTable)
                            .ToList()
                            .FirstOrDefault();

                    // This is the only place the flag is set to true. A result without a value
                    // leaves the flag as the response was created, and an exception sets it false.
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
