/*
 * Deletes every product link of one product group by calling
 * fun_urun_grup_mustahzar_temel_delete_byurungrup with that group's id. The urun_grup in the
 * delete request supplies the id, a Build command executer runs the function, and only a success
 * flag is returned. FindChildren, a recursive helper in the same class, nests urun_grup rows by
 * their parentid column.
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
    public class UrunGrupDeleteProductionByUrunGrupTransaction : BaseBusinessTransaction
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

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // The request must be an ObjectDeleteRequest carrying an urun_grup. DeleteItem is read
            // before the try, so a wrong request type escapes to the caller, while a wrong item
            // type fails at tempItem.id inside the try.
            ObjectDeleteRequest deleteRequest = (RequestMessage as ObjectDeleteRequest);
            ObjectDeleteResponse response = new ObjectDeleteResponse();
            urun_grup tempItem = (deleteRequest.DeleteItem as urun_grup);
            var cmd = Build.GetCommandExecuter();
            try
            {
                ParameterBag parameters = new ParameterBag();
                parameters.AddNewParameter("_urun_grup_id", tempItem.id, false);
                // Any exception from this call lands in the catch below and shows up only as
                // IsTransactionSuccess = false.
                cmd.ExecuteSpReader("fun_urun_grup_mustahzar_temel_delete_byurungrup", parameters);
                response.IsTransactionSuccess = true;
            }
            catch (System.Exception ex)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }

        /// <summary>
        /// Returns the child groups of id, or the parentless roots when id is null, and fills each
        /// child's altgrup by recursion, so one call with null yields the whole forest.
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
            // Probing with MoveNext avoids the exception CopyToDataTable throws on an empty
            // sequence, so leaves end up with an empty ObservableCollection.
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
