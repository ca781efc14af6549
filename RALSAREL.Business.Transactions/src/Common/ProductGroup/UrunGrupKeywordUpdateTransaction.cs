/*
 * Updates one product-group keyword: UpdateParametersBuilder turns the
 * ralsarel_tbl_urun_grup_keyword update item into parameters, and fun_urun_grup_keyword_update
 * applies them through a command executer from Build. Any exception becomes IsTransactionSuccess =
 * false. The class also holds a recursive FindChildren that nests urun_grup rows by parentid and
 * attaches each group's products through ProductSelectByUrunGrupTransaction.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.ParameterHelper;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Common.ProductGroup
{
    public class UrunGrupKeywordUpdateTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Classifies the transaction under function Tanimlar_UrunBilesenTanimlari and operation
        /// Guncelle.
        /// </summary>
        public override AuthenticationFunctionType FunctionType
        {
            get { return AuthenticationFunctionType.Tanimlar_UrunBilesenTanimlari; }
        }

        public override AuthenticationOperationType OperationType
        {
            get { return AuthenticationOperationType.Guncelle; }
        }

        /// <summary>
        /// Updates a group keyword. The parameters are built from the ralsarel_tbl_urun_grup_keyword
        /// in UpdateItem.
        /// </summary>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // updateRequest is first touched inside the try, so a request of another type makes
            // the parameter build fail there and returns false instead of throwing.
            ObjectUpdateRequest updateRequest = (RequestMessage as ObjectUpdateRequest);
            ObjectUpdateResponse response = new ObjectUpdateResponse();
            var cmd = Build.GetCommandExecuter();
            try
            {
                var parameters = UpdateParametersBuilder.Build<ralsarel_tbl_urun_grup_keyword>(updateRequest.UpdateItem as ralsarel_tbl_urun_grup_keyword);
                cmd.ExecuteSpReader("fun_urun_grup_keyword_update", parameters);
                response.IsTransactionSuccess = true;
            }
            catch (System.Exception ex)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }

        /// <summary>
        /// Returns the groups under id, or the roots (parentid DBNull or -1) when id is null. Each
        /// group gets urun_grup_mu = true and urunlerChanged = false, has its urunler loaded and
        /// has its altgrup built recursively. Example: rows 1 (parent -1) and 4 (parent 1) give
        /// root 1 holding 4, after two product-select calls.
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
                results = rowCollection.Where(row => row["parentid"].Equals(System.DBNull.Value) || (!row["parentid"].Equals(System.DBNull.Value) && (int)row["parentid"]==-1));
            }
            urun_grup[] children = null;
            // Checking for a first row keeps CopyToDataTable from throwing on an empty match, so
            // childless groups get an empty collection.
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
                    var request = new ObjectSelectByIdRequest
                    {
                        Header = Header,
                        id = grup.id,
                    };
                    ObjectSelectByIdResponse response = new Commercial.Product.ProductSelectByUrunGrupTransaction().ExecuteTransaction(request) as ObjectSelectByIdResponse;
                    // Products are attached only when the select succeeded, returned an item and
                    // the group id is zero or more; otherwise a fresh empty list is set. A
                    // returned item that is not an ObservableCollection of
                    // ralsarel_view_mustahzar_static_data still passes this test, and the as cast
                    // then leaves urunler null.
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
