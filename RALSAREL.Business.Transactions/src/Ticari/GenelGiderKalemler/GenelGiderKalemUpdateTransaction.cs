/*
 * Updates a general expense item: the entity's fields become parameters through
 * UpdateParametersBuilder, fun_genel_gider_kalemler_update is called, and the same object is
 * echoed back as UpdatedItem. It reports basic definition and update as its function and operation
 * types.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using System;

namespace RALSAREL.Business.Transactions.Ticari.GenelGiderKalemler
{
    public class GenelGiderKalemUpdateTransaction : BaseBusinessTransaction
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
                return AuthenticationOperationType.update;
            }
        }


        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            ObjectUpdateRequest request = requestMessage as ObjectUpdateRequest;
            ObjectUpdateResponse response = new ObjectUpdateResponse();
            if (request != null)
            {
                // The as cast gives null when UpdateItem is another type, and that null is passed
                // to the builder.
                var updateObject = request.UpdateItem as ralsarel_tbl_genel_gider_kalemler;
                var iCommandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(isCloudTransaction: true);

                try
                {
                    var inputParameters = RALSAREL.Common.Helpers.ParameterHelper.UpdateParametersBuilder.Build(updateObject);

                    // The result is not read, so values the function might change are not copied
                    // back to the echoed object.
                    iCommandExecuter.ExecuteSpReader("fun_genel_gider_kalemler_update", inputParameters);

                    // The caller gets back exactly the object it sent, not a fresh read from the
                    // database.
                    response.UpdatedItem = updateObject;
                    response.IsTransactionSuccess = true;
                }
                catch (Exception ex)
                {
                    // The exception is discarded; only the flag signals failure.
                    response.IsTransactionSuccess = false;
                }
            }

            return response;
        }

    }
}
