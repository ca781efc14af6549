/*
 * Fetches the user log of one sales invoice by its id through fun_satis_user_log_select and
 * returns the rows as ralsarel_view_user_log objects. The mapped rows then go through SetDates,
 * which rewrites each entry's log_date in place so that it also carries the time of day held in
 * log_time. Any failure inside the try leaves IsTransactionSuccess false.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using System;
using System.Collections.Generic;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class SatisLogSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            SatisLogGetirRequest iRequest = RequestMessage as SatisLogGetirRequest;
            SatisLogGetirResponse iResponse = new SatisLogGetirResponse();
             var iExecuter = Build.GetCommandExecuter(true);
            try
            {
                var iDBPB = new ParameterBag();
                iDBPB.AddNewParameter("_satis_fatura_id", iRequest.SatisFaturaId);
                var iResultBag = iExecuter.ExecuteSpReader("fun_satis_user_log_select", iDBPB);

                // When no rows come back, UserLogList is not assigned here, yet the transaction is
                // still marked successful.
                if (iResultBag.HasValue)
                {
                    iResponse.UserLogList = MappingHelper.MapMultipleObject<ralsarel_view_user_log>(iResultBag.FirstTable);
                    SetDates(iResponse.UserLogList);
                } 
                iResponse.IsTransactionSuccess = true;
            }
            catch (Exception iEx)
            {
                iResponse.IsTransactionSuccess = false;
            }
            return iResponse;
        }

        private void SetDates(List<ralsarel_view_user_log> userLogList)
        {
            foreach (var userLog in userLogList)
            {
                // Only hours, minutes and seconds are copied, so fractional seconds are dropped; a
                // log_time of 14:05:30.750 gives a span of 14:05:30, and log_date becomes its own
                // midnight plus that span.
                TimeSpan iSpan = new TimeSpan(userLog.log_time.Hour, userLog.log_time.Minute, userLog.log_time.Second);
                userLog.log_date = userLog.log_date.Date + iSpan; 
            }
        }
    }
}
