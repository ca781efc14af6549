/*
 * Stores one server internet speed record. It stamps create_date with the current local time,
 * turns the object's fields into parameters and calls fun_server_internet_speed_info_insert.
 * Failures are logged through Logger.Error with a fixed Turkish message and returned as a false
 * flag.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Settings;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.ParameterHelper;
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
    public class ServerInternetInfoInsertTransactions : BaseBusinessTransaction
    {
        
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectInsertRequest requestMessage = RequestMessage as ObjectInsertRequest;
            ObjectInsertResponse response = new ObjectInsertResponse();
            var commandExecuter = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                // Both as casts yield null for a wrong request or item type. Setting create_date
                // then throws inside the try, so such input ends as a logged failure.
                ralsarel_sys_server_internet_speed_info newBandWidthInfo = requestMessage.InsertItem as ralsarel_sys_server_internet_speed_info;
                // This timestamp overwrites any create_date the caller supplied.
                newBandWidthInfo.create_date = DateTime.Now;
                // UpdateParametersBuilder builds the bag from the object itself, so it must run
                // after the date is set for the new date to be stored.
                var parameterBag = UpdateParametersBuilder.Build(newBandWidthInfo);
                commandExecuter.ExecuteSpReader("fun_server_internet_speed_info_insert", parameterBag);
                response.IsTransactionSuccess = true;
            }
            catch (Exception exc)
            {
                response.IsTransactionSuccess = false;
                Logger.Error("[ServerInternetInfoInsertTransactions] internet bağlantı tipi ve bağlantı hız bilgileri kaydedilirken bir hata ile karşılaşıldı.", exc);
            }
            return response;
        }
    }
}
