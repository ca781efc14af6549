/*
 * Inserts one ralsarel_tbl_duyuru record through the fun_duyuru_insert stored function and returns
 * the same object as InsertedItem. When the call returns a result, the object's id is filled from
 * the first cell of that result. Parameters are built from the object by InsertParametersBuilder.
 * Any exception inside the try sets IsTransactionSuccess to false.
 */
#region [Using library...]
using System;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.Interfaces;

#endregion


namespace RALSAREL.Business.Transactions.Duyuru
{
    public class DuyuruInsertTransaction : RALSAREL.Business.Transactions.BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectInsertRequest request = RequestMessage as ObjectInsertRequest;
            ObjectInsertResponse response = new ObjectInsertResponse { };
            ralsarel_tbl_duyuru insertObj = request.InsertItem as ralsarel_tbl_duyuru;

            ICommandExecuter executer = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                Data.DBExecuter.DBHelpers.ParameterBag parameter = RALSAREL.Common.Helpers.ParameterHelper.InsertParametersBuilder.Build<ralsarel_tbl_duyuru>(insertObj);
                var InsertedDuyuru = executer.ExecuteSpReader("fun_duyuru_insert", parameter);
                response.InsertedItem = insertObj;
                // InsertedItem refers to the caller's own instance, so setting id here also
                // changes the object that came in with the request. For example, a first cell of
                // 42 gives id 42. With no value returned, id keeps whatever the caller put there.
                if (InsertedDuyuru.HasValue)
                {
                    (response.InsertedItem as ralsarel_tbl_duyuru).id = Convert.ToInt32(InsertedDuyuru.FirstTable.Rows[0][0]);
                }
                response.IsTransactionSuccess = true;
            }
            catch
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
