/*
 * Loads all product groups and keywords into one response. The rows from fun_urun_grup_selectall
 * are mapped twice: always as a flat ralsarel_tbl_urun_grup array, and, when a typed request is
 * given, also as a tree of urun_grup built by FindChildren from parentid links. A failure while
 * mapping the groups is logged in its own catch and does not stop the keyword read from
 * fun_urun_grup_keywords_selectall. The response can therefore be marked successful with the group
 * fields empty.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Product;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;

namespace RALSAREL.Business.Transactions.Commercial.ProductGroup
{
    public class UrunGrupSelectAllTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var request = requestMessage as UrunGrupSelectAllRequest;
            var response = new UrunGrupSelectAllResponse();
            // The request acts as a switch. Without one, the tree is not built, and
            // VarsayilanGrupSecimiYap is only copied back to the response.
            if (request != null)
                response.VarsayilanGrupSecimiYap = request.VarsayilanGrupSecimiYap;
            var cmdExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            
            try
            {
                var rBag = cmdExecuter.ExecuteSpReader("fun_urun_grup_selectall");
                // This inner try keeps a mapping failure in the group data from discarding the
                // keyword list read below.
                try
                {
                    if (rBag.HasValue)
                    {
                        var table = rBag.FirstTable.AsEnumerable();
                        if (request != null) 
                            response.UrunGrup = FindChildren(table, null);
                        response.UrunGrupList = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_urun_grup>(rBag.FirstTable);
                    }
                }
                catch (System.Exception e)
                {
                    SystemHelpers.SaveExceptionLog(e);                    
                }
                
                rBag = cmdExecuter.ExecuteSpReader("fun_urun_grup_keywords_selectall");
                if (rBag.HasValue)
                    response.UrunGrupKeywords = MappingHelper.MapMultipleObject<AnahtarKelime>(rBag.FirstTable).ToList();


                response.IsTransactionSuccess = true;
            }
            catch (System.Exception e)
            {
                SystemHelpers.SaveExceptionLog(e);
                response.IsTransactionSuccess = false;
            }

            return response;
        }


        /// <summary>
        /// Builds the group tree recursively and returns the children of id as urun_grup nodes
        /// whose own altgrup is filled in. A null id selects the roots, which are rows whose
        /// parentid is DBNull or -1. For example, rows {1, parent -1}, {2, parent 1} and {3, parent
        /// 2} give root 1, whose altgrup holds 2, whose altgrup holds 3. Each level filters the
        /// whole row set again.
        /// </summary>
        ObservableCollection<urun_grup> FindChildren(EnumerableRowCollection<DataRow> rowCollection, int? id)
        {
            var rows = id == null
                ? rowCollection.Where(row => DBNull.Value.Equals(row["parentid"]) ||
                                             (!DBNull.Value.Equals(row["parentid"]) && (int)row["parentid"] == -1))
                : rowCollection.Where(row => !DBNull.Value.Equals(row["parentid"]) && (int)row["parentid"] == id);
            urun_grup[] urunGruplari = null;
            // CopyToDataTable throws on an empty sequence, so emptiness is tested first. Leaf
            // nodes then get an empty collection rather than null.
            if (rows.GetEnumerator().MoveNext())
            {
                urunGruplari = MappingHelper.MapMultipleObjectToArray<urun_grup>(rows.CopyToDataTable());
            }


            if (urunGruplari != null)
            {
                foreach (var item in urunGruplari)
                {
                    // Each node is marked as a group with its change flag cleared before its
                    // children are attached.
                    item.urun_grup_mu = true;
                    item.urunlerChanged = false;
                    item.altgrup = FindChildren(rowCollection, item.id);
                }

                return new ObservableCollection<urun_grup>(urunGruplari);
            }

            return new ObservableCollection<urun_grup>();
        }
    }
}
