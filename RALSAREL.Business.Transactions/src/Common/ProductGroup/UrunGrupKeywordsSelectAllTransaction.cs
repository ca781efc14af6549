/*
 * Loads every product group keyword from fun_urun_grup_keywords_selectall into a list of
 * ralsarel_tbl_urun_grup_keyword. Success is reported when the call returns, even if nothing comes
 * back. The private helper FindChildren builds a group tree out of a flat set of rows linked by
 * parentid. While doing so, it loads each group's products through
 * ProductSelectByUrunGrupTransaction.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Data;
using System.Linq;

namespace RALSAREL.Business.Transactions.Common.ProductGroup
{
    public class UrunGrupKeywordsSelectAllTransaction : BaseBusinessTransaction
    {

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {

            UrunGrupKeywordsSelectAllResponse selectAllResponse = new UrunGrupKeywordsSelectAllResponse();
            ICommandExecuter CommandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {

                var response = CommandExecuter.ExecuteSpReader("fun_urun_grup_keywords_selectall");



                if (response.HasValue)
                {
                    selectAllResponse.UrunGrupKeywords = MappingHelper.MapMultipleObject<ralsarel_tbl_urun_grup_keyword>(response.FirstTable).ToList();
                }

                selectAllResponse.IsTransactionSuccess = true;


            }
            catch (Exception)
            {
                selectAllResponse.IsTransactionSuccess = false;

            }

            return selectAllResponse;
        }
        /// <summary>
        /// Returns the groups whose parentid equals id, or the root groups when id is null, each
        /// filled with its products and, recursively, its subgroups. The full rowCollection is
        /// passed down at every level, so each call scans all rows. A cycle in parentid values
        /// would recurse without end.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<RALSAREL.Common.BusinessMessages.Common.Product.urun_grup> FindChildren(System.Data.EnumerableRowCollection<System.Data.DataRow> rowCollection, int? id, RALSAREL.Common.BusinessMessages.BusinessRequestHeader Header)
        {
            System.Data.EnumerableRowCollection<System.Data.DataRow> rows = null;
            if (id != null)
            {

                // A null parentid never matches a concrete id. Example: with rows whose parentid
                // is null, -1 and 5, a call with id 5 returns only the third row.
                rows = rowCollection.Where(delegate (System.Data.DataRow row) { return !System.DBNull.Value.Equals(row["parentid"]) ? ((int)row["parentid"] == (id ?? default(int))) : false; });

            }
            else
            {
                // Roots are rows with a null parentid or a parentid of -1. In the example above,
                // the root call returns the first two rows.
                rows = rowCollection.Where(delegate (System.Data.DataRow row) { return System.DBNull.Value.Equals(row["parentid"]) || (!System.DBNull.Value.Equals(row["parentid"]) && (int)row["parentid"] == -1); });
            }

            RALSAREL.Common.BusinessMessages.Common.Product.urun_grup[] data = null;

            // This checks for at least one row because CopyToDataTable throws
            // InvalidOperationException on an empty sequence.
            if (rows.GetEnumerator().MoveNext())
            {
                var objArray = rows.CopyToDataTable();
                data = RALSAREL.Common.Helpers.MappingHelper.MapMultipleObjectToArray<RALSAREL.Common.BusinessMessages.Common.Product.urun_grup>(objArray);
            }

            if (data != null)
            {
                foreach (RALSAREL.Common.BusinessMessages.Common.Product.urun_grup urunGroup in data)
                {
                    urunGroup.urun_grup_mu = true;
                    urunGroup.urunlerChanged = false;
                    // Each group gets its own request carrying the caller's Header, so the product
                    // lookup runs under the same header.
                    RALSAREL.Common.BusinessMessages.CommonMessages.ObjectSelectByIdRequest selectById = new RALSAREL.Common.BusinessMessages.CommonMessages.ObjectSelectByIdRequest { Header = Header };
                    selectById.id = urunGroup.id;
                    var serviceProductSelectByGrup = new RALSAREL.Business.Transactions.Commercial.Product.ProductSelectByUrunGrupTransaction().ExecuteTransaction(selectById) as RALSAREL.Common.BusinessMessages.CommonMessages.ObjectSelectByIdResponse;
                    // A group with a negative id gets an empty product collection even when the
                    // lookup succeeds. If SelectedByIdItem is of another collection type, the cast
                    // on the next line yields null.
                    if (serviceProductSelectByGrup.IsTransactionSuccess && serviceProductSelectByGrup.SelectedByIdItem != null && urunGroup.id >= 0)
                    {
                        urunGroup.urunler = serviceProductSelectByGrup.SelectedByIdItem as System.Collections.ObjectModel.ObservableCollection<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_view_mustahzar_static_data>;
                    }
                    else
                    {
                        urunGroup.urunler = new System.Collections.ObjectModel.ObservableCollection<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_view_mustahzar_static_data>();
                    }
                    // Recursion descends with this group's id as the parent to match.
                    urunGroup.altgrup = FindChildren(rowCollection, urunGroup.id, Header);
                }
                return new System.Collections.ObjectModel.ObservableCollection<RALSAREL.Common.BusinessMessages.Common.Product.urun_grup>(data);
            }
            else
            {
                return new System.Collections.ObjectModel.ObservableCollection<RALSAREL.Common.BusinessMessages.Common.Product.urun_grup>();
            }
        }
    }
}
