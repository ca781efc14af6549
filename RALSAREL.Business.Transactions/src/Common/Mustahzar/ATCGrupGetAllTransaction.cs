/*
 * Builds a tree of ATC product groups from the single flat table returned by
 * fun_urun_grup_get_atc, and also returns the same rows mapped flat as ralsarel_tbl_urun_grup_atc.
 * The tree is built bottom-up: each pass takes the rows with the longest kod, attaches every row
 * sharing a parent_id to that parent's AltGruplar, and removes those children from the working
 * list. Passes continue until only rows with parent_id -1 remain. The root group "Tümü" then gets
 * those remaining rows as its children. Any exception leaves IsTransactionSuccess false.
 */
using RALSAREL.Common.BusinessMessages.Mustahzar;
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages.Mustahzar;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Linq;

namespace RALSAREL.Business.Transactions.Common.Mustahzar
{
    public class ATCGrupGetAllTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            GetATCGrupResponse response = new GetATCGrupResponse();
            var Executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                var result = Executer.ExecuteSpReader("fun_urun_grup_get_atc");

                response.IsTransactionSuccess = true;

                // When the table has no rows, the response still reports success, with ATCGrupList
                // and list left unset.
                if (result.HasValue)
                {
                    // The same table is mapped twice, once as tree nodes and once as flat rows, so
                    // the flat list stays intact while the tree list is consumed.
                    var atcGroupsList = MappingHelper.MapMultipleObject<ATCInfoList>(result.FirstTable);
                    var list = MappingHelper.MapMultipleObject<ralsarel_tbl_urun_grup_atc>(result.FirstTable);

                    ATCInfoList Tumu = new ATCInfoList { id = -1, ad = "Tümü", kod = "", parent_id = -1 };

                    var Max = atcGroupsList.OrderByDescending(ex => ex.kod.Length).Select(ex => ex.kod.Length).First();
                    var maxlist = atcGroupsList.Where(ex => ex.kod.Length == Max).ToList();

                    // Example trace with A (id 1, parent -1), A01 (id 2, parent 1) and A01A (id 3,
                    // parent 2): the first pass moves id 3 under id 2, the second moves id 2 under
                    // id 1, and then only id 1 remains. Children are attached before their parent
                    // is moved, so each subtree travels along by reference.
                    while (atcGroupsList.Where(x => x.parent_id != -1).Count() > 0)
                    {
                        foreach (var parrentId in maxlist.Where(ex => ex.id != -1).Select(ex => ex.parent_id).Distinct().ToList())
                        {
                            var currentParrent = atcGroupsList.Where(ex => ex.id == parrentId).FirstOrDefault();
                            currentParrent.AltGruplar = atcGroupsList.Where(ex => ex.parent_id == parrentId).ToList();

                            atcGroupsList.RemoveAll(x => currentParrent.AltGruplar.Select(z => z.id).Contains(x.id));
                        }

                        Max = atcGroupsList.OrderByDescending(ex => ex.kod.Length).Select(ex => ex.kod.Length).First();
                        maxlist = atcGroupsList.Where(ex => ex.kod.Length == Max).ToList();
                    }

                    // maxlist is the last recomputed set: the remaining parent_id -1 rows that
                    // share the longest kod.
                    Tumu.AltGruplar = maxlist;
                    response.ATCGrupList = Tumu;
                    response.list = list;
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
