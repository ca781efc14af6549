/*
 * Reads stored server internet speed records through fun_server_internet_speed_info_selectall,
 * passing the request's Limit as _limit. The rows are returned as an array of
 * ralsarel_sys_server_internet_speed_info in SelectedAllItem. Errors are logged with a fixed
 * Turkish message and reported as a false flag.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Settings;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Common.StaticData;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;

namespace RALSAREL.Business.Transactions.Settings
{
    public class ServerInternetInfoSelectTransactions : BaseBusinessTransaction
    {
        
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            InternetInfoSelectRequestObject requestMessage = RequestMessage as InternetInfoSelectRequestObject;
            ObjectSelectAllResponse response = new ObjectSelectAllResponse();
            var commandExecuter = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var localParameter = new ParameterBag();
                // A request of another type is null here, so reading Limit throws and ends in the
                // logged failure path.
                localParameter.AddNewParameter("_limit", requestMessage.Limit);
                var results = commandExecuter.ExecuteSpReader("fun_server_internet_speed_info_selectall", localParameter);
                // When HasValue is false, SelectedAllItem stays unset rather than becoming an
                // empty array, yet success is still reported.
                if (results.HasValue)
                {
                    // Every row of the first table is mapped, in the order the function returned
                    // them.
                    response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_sys_server_internet_speed_info>(results.FirstTable);
                }
                 response.IsTransactionSuccess = true;
               
            }
            catch (Exception exc)
            {
                response.IsTransactionSuccess = false;
                Logger.Error("[ServerInternetInfoSelectTransactions] internet bağlantı tipi ve bağlantı hız bilgileri alınırken bir hata ile karşılaşıldı.", exc);
            }
            return response;
           
        }
    }
}
