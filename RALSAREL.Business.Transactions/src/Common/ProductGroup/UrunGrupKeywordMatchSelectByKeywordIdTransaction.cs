/*
 * Reads the group-keyword match rows for one keyword id by calling
 * fun_urun_grup_keyword_match_select_bykeyword_id and mapping its first result table into a list
 * of ralsarel_tbl_urun_grup_keyword_match. A command executer from Build runs the function, and a
 * failure becomes IsTransactionSuccess = false. The class also carries a recursive FindChildren
 * that builds an urun_grup tree and, for each node, runs ProductSelectByUrunGrupTransaction to
 * load that group's products.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Common.ProductGroup
{
    public class UrunGrupKeywordMatchSelectByKeywordIdTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // Both casts use as, so a request of another type becomes null and fails at
            // selectRequest.KeywordId inside the try, which returns false.
            UrunGrupKeywordMatchSelectByIdRequest selectRequest = (RequestMessage as UrunGrupKeywordMatchSelectByIdRequest);
            UrunGrupKeywordMatchSelectByIdResponse response = new UrunGrupKeywordMatchSelectByIdResponse();
            var cmd = Build.GetCommandExecuter();

            try
            {
                ParameterBag parameters = new ParameterBag();
                parameters.AddNewParameter("_keyword_id", selectRequest.KeywordId, false);
                var result = cmd.ExecuteSpReader("fun_urun_grup_keyword_match_select_bykeyword_id", parameters);
                // When the result has no value, UrunGrupKeywords is left unassigned, yet the call
                // still counts as a success.
                if (result.HasValue)
                {
                    response.UrunGrupKeywords = MappingHelper.MapMultipleObject<ralsarel_tbl_urun_grup_keyword_match>(result.FirstTable).ToList();
                }
                response.IsTransactionSuccess = true;
            }
            catch (System.Exception ex)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }

        /// <summary>
        /// Builds the group tree below id, treating rows with a DBNull or -1 parentid as roots when
        /// id is null. Each node is flagged as a group, has urunlerChanged cleared, gets its
        /// products fetched with the caller's Header and has its altgrup filled by recursion, so a
        /// tree of n groups costs n product-select transactions.
        /// </summary>
        private ObservableCollection<urun_grup> FindChildren(EnumerableRowCollection<DataRow> rowCollection, int? id, BusinessRequestHeader Header)
        {
            EnumerableRowCollection<DataRow> results = null;
            if (id != null)
            {
                results = rowCollection.Where(row =>
                {
                    if (!row["parentid"].Equals(System.DBNull.Value))
                    {
                        int value = (int)row["parentid"];
                        return (value == id);
                    }
                    return false;

                });
            }
            else
            {
                // The DBNull test runs first so the int cast only sees non-null values, which lets
                // a root row hold either DBNull or -1.
                results = rowCollection.Where(row => row["parentid"].Equals(System.DBNull.Value) || (!row["parentid"].Equals(System.DBNull.Value) && (int)row["parentid"]==-1));
            }
            urun_grup[] children = null;
            if (results.GetEnumerator().MoveNext())
            {
                children = MappingHelper.MapMultipleObjectToArray<urun_grup>(results.CopyToDataTable());
            }
            if (children != null)
            {
                foreach (urun_grup grup in children)
                {
                    grup.urun_grup_mu = true;
                    grup.urunlerChanged = false;
                    // The same Header goes into every nested request, so each product select runs
                    // under the caller's header.
                    var request = new ObjectSelectByIdRequest
                    {
                        Header = Header,
                        id = grup.id,
                    };
                    ObjectSelectByIdResponse response = new Commercial.Product.ProductSelectByUrunGrupTransaction().ExecuteTransaction(request) as ObjectSelectByIdResponse;
                    // Groups with a negative id never take products from the response and always
                    // get an empty list. If the result is not an ObservableCollection of
                    // ralsarel_view_mustahzar_static_data, the cast yields null.
                    if (response.IsTransactionSuccess && response.SelectedByIdItem != null && grup.id >= 0)
                    {

                        grup.urunler = response.SelectedByIdItem as ObservableCollection<ralsarel_view_mustahzar_static_data>;
                    }
                    else
                    {
                        grup.urunler = new ObservableCollection<ralsarel_view_mustahzar_static_data>();
                    }
                    grup.altgrup = FindChildren(rowCollection, grup.id, Header);
                }
                return new ObservableCollection<urun_grup>(children);
            }
            return new ObservableCollection<urun_grup>();
        }
    }
}
