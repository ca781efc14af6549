/*
 * Inserts a general expense item. The entity's fields become parameters through
 * InsertParametersBuilder, fun_genel_gider_kalemler_insert is called, and the same entity object
 * is returned with the new id written into it from the first returned cell. It reports basic
 * definition and add as its function and operation types. Exceptions are written to the exception
 * log and reported as a failed response.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.Ticari.GenelGiderKalemler
{
    public class GenelGiderKalemInsertTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.basicdefinition;
            }
        }

        public override AuthenticationOperationType OperationType
        {
            get
            {
                return AuthenticationOperationType.add;
            }
        }


        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            ObjectInsertRequest request = requestMessage as ObjectInsertRequest;
            ObjectInsertResponse response = new ObjectInsertResponse();
            if (request != null)
            {
                // The as cast gives null when InsertItem is some other type, and that null is what
                // reaches the parameter builder.
                var insertObject = request.InsertItem as ralsarel_tbl_genel_gider_kalemler;
                var iCommandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(isCloudTransaction: true);

                try
                {
                    var insertParameters = RALSAREL.Common.Helpers.ParameterHelper.InsertParametersBuilder.Build(insertObject);
                    var result = iCommandExecuter.ExecuteSpReader("fun_genel_gider_kalemler_insert", insertParameters);
                    // The request's own object is returned, so the id set below is also visible
                    // through request.InsertItem.
                    response.InsertedItem = insertObject;
                    if (result.HasValue)
                    {
                        // Same object as insertObject; it is null here only when InsertItem was
                        // not this entity type.
                        var insertObjectResult = (response.InsertedItem as ralsarel_tbl_genel_gider_kalemler);
                        if (insertObjectResult != null)
                        {
                            // The first column of the first returned row is taken as the new key;
                            // for example a cell holding 42 sets id to 42.
                            insertObjectResult.id = Convert.ToInt32(result.FirstTable.Rows[0][0]);
                        }
                    }
                    response.IsTransactionSuccess = true;
                }
                catch (Exception ex)
                {
                    // The exception is logged, but its text is not placed in the response.
                    SystemHelpers.SaveExceptionLog(ex);
                    response.IsTransactionSuccess = false;
                }
            }
            return response;
        }
    }
}
