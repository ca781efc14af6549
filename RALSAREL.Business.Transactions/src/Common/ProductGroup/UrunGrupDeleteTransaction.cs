/*
 * Deletes one product group by id through fun_urun_grup_delete. Unlike the item-based deletes, the
 * id comes straight from ObjectDeleteRequest.id under the parameter name held in
 * CS_DELETE_PARAMETER, and the result is reported only as IsTransactionSuccess. A recursive
 * FindChildren helper in the class nests urun_grup rows by parentid.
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
    public class UrunGrupDeleteTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Name of the single parameter that the delete function receives.
        /// </summary>
        private const string CS_DELETE_PARAMETER = "_id";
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
            // deleteRequest is first dereferenced inside the try, at deleteRequest.id, so a null
            // or non-ObjectDeleteRequest request surfaces as a false success flag instead of an
            // exception.
            ObjectDeleteRequest deleteRequest = (RequestMessage as ObjectDeleteRequest);
            ObjectDeleteResponse response = new ObjectDeleteResponse();
            var cmd = Build.GetCommandExecuter();

            try
            {
                ParameterBag parameters = new ParameterBag();
                parameters.AddNewParameter(CS_DELETE_PARAMETER, deleteRequest.id, false);
                cmd.ExecuteSpReader("fun_urun_grup_delete", parameters);
                response.IsTransactionSuccess = true;
            }
            catch (System.Exception ex)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }

        /// <summary>
        /// Selects rows whose parentid equals id, or whose parentid is DBNull when id is null, maps
        /// them to urun_grup and recurses for each child. Example: for rows 5 (parent null) and 7
        /// (parent 5), FindChildren(rows, null) returns [5], with 5.altgrup = [7] and an empty
        /// altgrup for 7.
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
            // The filter is lazy and CopyToDataTable throws when it yields nothing, so one
            // MoveNext checks for a first row before copying.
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
