/*
 * Reads every equivalence group from a database function that takes no arguments. The first column
 * of each row goes into SelectedAllItem as a string, and the incoming request is never read.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Business.Transactions.Common.Mustahzar
{
    public class EsdegerGrupSelectAllTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectAllResponse response = new ObjectSelectAllResponse();
            var executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                // The bag stays empty, so the function is called without arguments.
                ParameterBag bag = new ParameterBag();


                var result = executer.ExecuteSpReader("fun_esdeger_grup_selectall", bag);
                // Success is set before the row check, so an empty result still reports success
                // with SelectedAllItem left unset. Only an exception turns the flag false.
                response.IsTransactionSuccess = true;

                if (result.HasValue)
                {
                    List<string> groups = new List<string>();
                    // Each row adds one string, its first column converted with ToString, so a
                    // database null adds an empty string.
                    foreach (System.Data.DataRow item in result.FirstTable.Rows)
                    {
                        groups.Add(item[0].ToString());
                    }
                    response.SelectedAllItem = groups.ToArray();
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
