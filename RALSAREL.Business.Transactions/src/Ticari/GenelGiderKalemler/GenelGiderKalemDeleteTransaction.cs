/*
 * Deletes one general expense item by id through fun_genel_gider_kalemler_delete. It reports basic
 * definition as its function type and delete as its operation type. Success only means the stored
 * function call did not throw.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.Ticari.GenelGiderKalemler
{
    public class GenelGiderKalemDeleteTransaction : BaseBusinessTransaction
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
                return AuthenticationOperationType.delete;
            }
        }

        /// <summary>
        /// Name of the single id parameter passed to the delete function.
        /// </summary>
        private const string CsDeleteParameter = "_id";


        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            ObjectDeleteRequest request = requestMessage as ObjectDeleteRequest;
            ObjectDeleteResponse response = new ObjectDeleteResponse();

            // A request of another type skips the call, and the response keeps its default values.
            if (request != null)
            {
                var iCommandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

                try
                {
                    var inputParameters = new ParameterBag();
                    inputParameters.AddNewParameter(CsDeleteParameter, request.id);
                    // The returned result set is not read, so nothing about how many rows were
                    // deleted reaches the caller.
                    iCommandExecuter.ExecuteSpReader("fun_genel_gider_kalemler_delete", inputParameters);
                    response.IsTransactionSuccess = true;
                }
                catch (Exception ex)
                {
                    // The exception text is not copied to the response; callers only see the false
                    // flag.
                    response.IsTransactionSuccess = false;
                }
            }

            return response;
        }
    }
}
