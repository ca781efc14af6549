/*
 * Builds a sorted list of production places. It merges the distinct non-blank uretimyeri values of
 * the product table with every country name, all upper-cased. Rows are read through the shared
 * command executer and mapped into the product table's type, of which only uretimyeri is selected.
 */
using System;
using System.Linq;
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Common.Mustahzar
{
    public class MustahzarUretimYeriTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {

            ObjectSelectAllResponse response = new ObjectSelectAllResponse();

            try
            {
                var executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

                // UNION removes duplicates across both sources after upper-casing, so a place
                // stored with different casing, or one that is also a country name, appears once.
                var query = string.Format("Select tbl.uretimyeri as uretimyeri from ( \n" +
                    "select distinct upper(uretimyeri) as uretimyeri  from ralsarel_tbl_mustahzar_temel where uretimyeri is not null and trim(uretimyeri) != '' \n" +
                    "union \n" +
                    "select upper(ulkeadi) as uretimyeri from ralsarel_tbl_ulke \n" +
                    ") as tbl order by tbl.uretimyeri asc;");

                var select = executer.ExecuteReaderCommand(query);
                // When the reader returns no rows, SelectedAllItem and IsTransactionSuccess are
                // left unset.
                if (select.HasValue)
                {

                    response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_mustahzar_temel>(select.FirstTable);
                    response.IsTransactionSuccess = true;
                }
            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
