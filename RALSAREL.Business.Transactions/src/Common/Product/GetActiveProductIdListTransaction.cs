/*
 * Collects the integer IDs returned by the parameterless rpt_fun_hareket_goren_urunler stored
 * routine, reading the first column of each row. Success is reported whenever the call returns,
 * even with no rows; only an exception sets it to false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Collections.Generic;

namespace RALSAREL.Business.Transactions.Common.Product
{
    public class GetActiveProductIdListTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            GetActiveProductListResponse response = new GetActiveProductListResponse();
            var executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            ParameterBag parameters = new ParameterBag();
            try
            {
                var result = executer.ExecuteSpReader("rpt_fun_hareket_goren_urunler", parameters);
                response.IsTransactionSuccess = true;
                if (result.HasValue)
                {
                    var list = new List<int>();
                    for (int i = 0; i < result.FirstTable.Rows.Count; i++)
                    {
                        int id = 0;
                        // A value that does not parse as an int is added as 0 rather than skipped,
                        // so the list length always equals the row count, e.g. rows 12, NULL, 7
                        // give [12, 0, 7].
                        int.TryParse(result.FirstTable.Rows[i][0].ToString(), out id);
                        list.Add(id);
                    }
                
                    response.HareketliUrunler = list;
                    response.IsTransactionSuccess = true;
                }

            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
                return response;
            }
            return response;
        }
    }
}
