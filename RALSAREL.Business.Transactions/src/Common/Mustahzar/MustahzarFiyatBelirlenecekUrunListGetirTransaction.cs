/*
 * Gathers the product ids that a parameterless database function returns and places them in
 * UrunIdList. The incoming RequestMessage is never read. A row whose first column is not a
 * positive integer is skipped rather than failing the call; for example, rows "15", "abc" and "-3"
 * give the list [15].
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Collections.Generic;

namespace RALSAREL.Business.Transactions.Common.Mustahzar
{
    public class MustahzarFiyatBelirlenecekUrunListGetirTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            MustahzarFiyatBelirlemeListRequest request = new MustahzarFiyatBelirlemeListRequest();
            MustahzarFiyatBelirlemeListResponse response = new MustahzarFiyatBelirlemeListResponse();
            var executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag bag = new ParameterBag();

                // Only the function name is passed, so no parameters are sent with the call.
                var result = executer.ExecuteSpReader("fun_mustahzar_fiyat_belirleme_yapilacak_selectall");
                // When the result has no value, both the success flag and UrunIdList keep their
                // initial values.
                if (result.HasValue)
                {
                    response.IsTransactionSuccess = true;
                    List<int> list = new List<int>();
                    int urunId;
                    foreach (System.Data.DataRow item in result.FirstTable.Rows)
                    {
                        // The inner try means one bad row cannot end the loop. Anything it catches
                        // is discarded, and the next row is processed.
                        try
                        {
                            // TryParse assigns urunId on every row, so no value carries over. Text that
                            // does not parse gives 0, which the check below drops along with
                            // negative ids.
                            int.TryParse(item[0].ToString(), out urunId);
                            if (urunId > 0)
                            {
                                list.Add(urunId);
                            }

                        }
                        catch (Exception)
                        {


                        }

                    }

                    // The list keeps database row order and any duplicate ids.
                    response.UrunIdList = list;
                }

            }
            catch
            {

                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
