/*
 * Reads the list returned by fun_medula_fatura_tur_selectall, which takes no parameters, and
 * returns the non-empty values of its first column as a string array. No request is read, so every
 * call, with or without a request object, gives the same result.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace RALSAREL.Business.Transactions.Reports.ReceteRapor
{
    public class FaturaTurSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectAllResponse response = new ObjectSelectAllResponse();
            List<string> activeFaturaTurList = new List<string>();
            // The executer is obtained outside the try, so a failure there propagates to the
            // caller.
            var ex = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var dataSet = ex.ExecuteSpReader("fun_medula_fatura_tur_selectall");

                if (dataSet.HasValue && dataSet.HasValue)
                {
                    foreach (DataRow item in dataSet.FirstTable.Rows)
                    {
                        // A row is skipped when its first column is DBNull or converts to an empty
                        // string. Duplicates are kept in database order; for example, rows "A",
                        // null, "", "A" give ["A", "A"].
                        if (item[0] != DBNull.Value && !string.IsNullOrEmpty(Convert.ToString(item[0])))
                        {
                            activeFaturaTurList.Add(Convert.ToString(item[0]));
                        }
                    }
                    response.SelectedAllItem = activeFaturaTurList.ToArray();
                }
                // Success is reported even when the function returns no data; SelectedAllItem is
                // then left unset.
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
