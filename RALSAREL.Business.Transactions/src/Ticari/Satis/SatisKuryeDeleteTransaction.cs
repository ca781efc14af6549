/*
 * Removes one courier record by passing the request's id to a database function on a newly built
 * executer. The transaction declares itself part of the sales area for permission checks. Any
 * exception during the call is swallowed and returned only as a false success flag.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    /// <summary>
    /// Deletes one courier record by its id.
    /// </summary>
    public class SatisKuryeDeleteTransaction : BaseBusinessTransaction
    {

        public override AuthenticationFunctionType FunctionType => AuthenticationFunctionType.SATIS;

        /// <summary>
        /// Declared as a deletion for authorization.
        /// </summary>
        public override AuthenticationOperationType OperationType => AuthenticationOperationType.SILME;
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // Other request types cast to null. The id read inside the try then throws, and the
            // call reports failure.
            var request = RequestMessage as ObjectDeleteRequest;
            var response = new ObjectDeleteResponse();
            var _iExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                var paramBag = new ParameterBag();
                // Only the id is sent, so the database function decides whether the record exists.
                // A missing id still counts as success unless the function raises an error.
                paramBag.AddNewParameter("_id", request.id);
                var result = _iExecuter.ExecuteSpReader("fun_satis_kurye_delete", paramBag);
                // The function's result is ignored; success only means no exception was thrown.
                if (result.HasValue)
                { //success
                }
                response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                // No logging happens here, so the cause of a failed delete is lost.
                response.IsTransactionSuccess = false;
            }

            return response;
        }

    }
}
