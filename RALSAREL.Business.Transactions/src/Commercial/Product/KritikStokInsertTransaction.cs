/*
 * Creates a critical stock record by sending the whole ralsarel_tbl_kritik_stok item through the
 * insert parameter builder to fun_kritik_stok_insert. The response hands back the same item with
 * the new id filled in from the first returned cell.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;

namespace RALSAREL.Business.Transactions.Commercial.Product
{
    public class KritikStokInsertTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType 
        {
            get { return AuthenticationFunctionType.MustahzarTemelBilgiler; }
        }
        public override AuthenticationOperationType OperationType 
        {
            get { return AuthenticationOperationType.Write; }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectInsertRequest Request = RequestMessage as ObjectInsertRequest;
            ObjectInsertResponse response = new ObjectInsertResponse();

            var _item = Request.InsertItem as ralsarel_tbl_kritik_stok;

            RALSAREL.Data.DBExecuter.Interfaces.ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                var @params = RALSAREL.Common.Helpers.ParameterHelper.InsertParametersBuilder.Build(_item);
                var result = executer.ExecuteSpReader("fun_kritik_stok_insert", @params);

                // Success and the item are set before the result is checked, so a call that
                // returns no value still reports success with the id left as it was sent.
                response.IsTransactionSuccess = true;
                response.InsertedItem = _item;

                // The new id is the first column of the first row. An empty first table makes
                // Rows[0] throw; the catch turns that into failure while InsertedItem stays set.
                // InsertedItem refers to the request's own object, so the id is written onto the
                // caller's item as well.
                if (result.HasValue)
                {
                    response.IsTransactionSuccess = true;
                    (response.InsertedItem as ralsarel_tbl_kritik_stok).id = Convert.ToInt32(result.FirstTable.Rows[0][0]);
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
