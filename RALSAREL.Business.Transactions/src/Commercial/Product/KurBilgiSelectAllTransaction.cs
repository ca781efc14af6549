/*
 * Runs the exchange-rate select procedure with no parameters and maps its first result table into
 * an array of ralsarel_tbl_kur rows on an ObjectSelectAllResponse. Any exception is caught and
 * reported only as IsTransactionSuccess = false, with no message text and no log entry.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;

namespace RALSAREL.Business.Transactions.Commercial.Product
{
    /// <summary>
    /// Loads all stored exchange rates.
    /// </summary>
    public class KurBilgiSelectAllTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectAllResponse response = new ObjectSelectAllResponse();
            ICommandExecuter CommandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            
            try
            {
                var responst = CommandExecuter.ExecuteSpReader("fun_kur_bilgi_selectall");

                // When HasValue is false, SelectedAllItem stays unset but success is still true,
                // unlike the critical-stock list, so callers must check for null rather than rely
                // on the flag.
                if (responst.HasValue)
                {
                    response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_kur>(responst.FirstTable);
                }

                response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                response.IsTransactionSuccess = false;

            }
            return response;
        }
    }
}
