/*
 * Deletes one product-group-to-product link by calling
 * fun_urun_grup_mustahzar_temel_delete_byurungrupandurunid with the group id and product id taken
 * from the delete item. A command executer from Build runs the function with a two-entry
 * ParameterBag, and the outcome is reported only through IsTransactionSuccess. The class also
 * holds a recursive FindChildren helper that nests flat urun_grup rows by their parentid column.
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
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Common.ProductGroup
{
    public class UrunGrupDeleteProductionByUrunGrupAndUrunIdTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Classifies the transaction under function Tanimlar_UrunBilesenTanimlari and operation
        /// Silme.
        /// </summary>
        public override AuthenticationFunctionType FunctionType
        {
            get { return AuthenticationFunctionType.Tanimlar_UrunBilesenTanimlari; }
        }

        public override AuthenticationOperationType OperationType
        {
            get { return AuthenticationOperationType.Silme; }
        }

        /// <summary>
        /// Deletes the single link between one product group and one product. The request must
        /// carry a ralsarel_tbl_urun_grup_mustahzar_temel as DeleteItem.
        /// </summary>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectDeleteRequest deleteRequest = (RequestMessage as ObjectDeleteRequest);
            ObjectDeleteResponse response = new ObjectDeleteResponse();
            // deleteRequest is read outside the try, so a request that is not an
            // ObjectDeleteRequest throws to the caller. A DeleteItem of another type gives a null
            // tempItem, which fails inside the try and yields false.
            ralsarel_tbl_urun_grup_mustahzar_temel tempItem = (deleteRequest.DeleteItem as ralsarel_tbl_urun_grup_mustahzar_temel);
            var cmd = Build.GetCommandExecuter();
            try
            {
                ParameterBag parameters = new ParameterBag();
                parameters.AddNewParameter("_urun_grup_id", tempItem.urun_grup_id, false);
                parameters.AddNewParameter("_urun_id", tempItem.urun_id, false);
                cmd.ExecuteSpReader("fun_urun_grup_mustahzar_temel_delete_byurungrupandurunid", parameters);
                response.IsTransactionSuccess = true;
            }
            catch (System.Exception ex)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }

        /// <summary>
        /// Returns the children of node id, or the roots (rows whose parentid is DBNull) when id is
        /// null, and recurses into each child to fill altgrup. Example: rows 1 (parentid null), 2
        /// (parent 1) and 3 (parent 2) give one root 1, whose altgrup holds 2, whose altgrup holds
        /// 3.
        /// </summary>
        private ObservableCollection<urun_grup> FindChildren(EnumerableRowCollection<DataRow> rowCollection, int? id)
        {
            EnumerableRowCollection<DataRow> results = null;
            if (id != null)
            {
                results = rowCollection.Where(row =>
                {
                    if (!row["parentid"].Equals(System.DBNull.Value))
                    {
                        // parentid must box an int, because a value stored as any other numeric
                        // type makes this unboxing cast throw.
                        int value = (int)row["parentid"];
                        return (value == id);
                    }
                    return false;

                });
            }
            else
            {
                results = rowCollection.Where(row => row["parentid"].Equals(System.DBNull.Value));
            }
            urun_grup[] children = null;
            // CopyToDataTable throws on an empty sequence, so the lazy filter is probed first, and
            // a leaf gets an empty collection instead of an exception.
            if (results.GetEnumerator().MoveNext())
            {
                children = MappingHelper.MapMultipleObjectToArray<urun_grup>(results.CopyToDataTable());
            }
            if (children != null)
            {
                foreach (urun_grup grup in children)
                {
                    grup.altgrup = FindChildren(rowCollection, grup.id);
                }
                return new ObservableCollection<urun_grup>(children);
            }
            return new ObservableCollection<urun_grup>();
        }
    }
}
