/*
 * Reads the server system info row and returns it in the InsertedItem field of an insert response.
 * It can optionally restrict the read to a row updated at or after a given start date. With
 * control true, the query matches last_update_date against that date and takes one row. Otherwise
 * the whole table is read and only its first row is used. Errors are logged and also returned as
 * text.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Common.StaticData;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace RALSAREL.Business.Transactions.Settings
{
    public class ServerSystemGetTransactions : BaseBusinessTransaction
    {
        /// <summary>
        /// One static logger per class, obtained for the declaring type.
        /// </summary>
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByDateAndControlRequest requestMessage = RequestMessage as ObjectSelectByDateAndControlRequest;
            ObjectInsertResponse response = new ObjectInsertResponse();
            try
            {
                var query = String.Empty;
                // Only a control value of true applies the date filter; anything else reads all
                // rows.
                if (requestMessage.control == true)
                {
                    // The date is formatted in the invariant culture, so the literal always has
                    // the form yyyy-MM-dd HH:mm:ss whatever the machine's culture. Its quotes are
                    // doubled before it is placed between single quotes.
                    query = String.Format(@"select * from ralsarel_sys_server_system_info where last_update_date >=  '{0}' limit 1;", EscapeSql(String.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd HH:mm:ss}", requestMessage.tarihBaslangic)));
                }
                else
                {
                    query = String.Format(@"select * from ralsarel_sys_server_system_info ;");
                }
                var result = Data.DependencyController.Build.GetCommandExecuter().ExecuteReaderCommand(query);
                // Without a value, InsertedItem stays unset and the call still succeeds. With
                // rows, only the first is mapped.
                if (result.HasValue)
                {
                    response.InsertedItem = MappingHelper.MapSingleObject<ralsarel_sys_server_system_info>(result.FirstTable.Rows[0]);
                }
                response.IsTransactionSuccess = true;

            }
            catch (Exception exc)
            {

                // Besides being logged, the exception text is returned to the caller in
                // ErrorMessageText, with HasErrorMessage set.
                response.HasErrorMessage = true;
                response.IsTransactionSuccess = false;
                response.ErrorMessageText = exc.Message;
                log.Error("[ServerSystemGetTransactions] bir hata oluştu", exc);
            }
            return response;
        }

        /// <summary>
        /// Doubles single quotes so the text fits inside a quoted literal. Null becomes an empty
        /// string here.
        /// </summary>
        static string EscapeSql(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }
    }
}
