/*
 * Inserts a prim target through fun_prim_hedef_insert and writes the id the function returns back
 * onto the caller's object. A caller can supply an open command executer on the request so the
 * insert runs on it. Otherwise a new executer is taken from the dependency controller.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers.ParameterHelper;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;

namespace RALSAREL.Business.Transactions.Prim
{
    public class PrimHedefInsertTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as ObjectInsertRequest;
            var response = new ObjectInsertResponse();
            // The request is dereferenced here, before the try, so a null or non-insert request
            // throws to the caller.
            var tmpObj = request.InsertItem as ralsarel_tbl_prim_hedef;
            ICommandExecuter command = request.OpenCommandExecuter ?? Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag prm = InsertParametersBuilder.Build(tmpObj);

                ResultBag result = command.ExecuteSpReader("fun_prim_hedef_insert", prm);
                response.InsertedItem = tmpObj;
                // The first column of the first row becomes the new id; for example, a returned 42
                // sets InsertedItem.id to 42. Without a value, the object keeps whatever id it
                // had.
                if (result.HasValue)
                {
                    (response.InsertedItem as ralsarel_tbl_prim_hedef).id = Convert.ToInt32(result.FirstTable.Rows[0][0]);
                }
                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
