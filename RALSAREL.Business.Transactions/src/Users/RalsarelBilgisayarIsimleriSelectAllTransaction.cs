/*
 * Reads the rows returned by fun_bilgisayar_isimleri_selectall and returns the first column of
 * each row as a string array. Success is set right after the call, before any rows are read, and
 * is set back to false if reading them throws.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Collections.Generic;
namespace RALSAREL.Business.Transactions.Users
{
    public class RalsarelBilgisayarIsimleriSelectAllTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectAllResponse response = new ObjectSelectAllResponse();
            ICommandExecuter command = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var result = command.ExecuteSpReader("fun_bilgisayar_isimleri_selectall");
                response.IsTransactionSuccess = true;
                List<string> temps = new List<string>();
                if (result.FirstTable.Rows != null)
                {
                    foreach (System.Data.DataRow row in result.FirstTable.Rows)
                    {
                        // Only the first column is kept, and a DBNull value becomes an empty
                        // string.
                        temps.Add(row.ItemArray[0].ToString());
                    }
                }

                // With no rows, the response carries an empty array rather than null.
                response.SelectedAllItem = temps.ToArray();
            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
