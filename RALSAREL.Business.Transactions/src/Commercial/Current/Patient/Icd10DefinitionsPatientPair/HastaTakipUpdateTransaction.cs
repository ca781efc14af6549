/*
 * Turns the follow-up record on the request into update parameters through UpdateParametersBuilder
 * and runs fun_hasta_takip_update, ignoring whatever the function returns. The FunctionType and
 * OperationType overrides tag this as an UPDATE under HS_PARAMETRE_AYARLARI, the same function
 * type the insert and delete transactions here use with their own operation types.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.ParameterHelper;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Commercial.Current.Patient.Icd10DefinitionsPatientPair
{
    /// <summary>
    /// Sends all mapped fields of the follow-up record to the update function. Success means only
    /// that no exception was thrown.
    /// </summary>
    public class HastaTakipUpdateTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.HS_PARAMETRE_AYARLARI;
            }
        }

        public override AuthenticationOperationType OperationType
        {
            get
            {
                return AuthenticationOperationType.UPDATE;
            }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectUpdateRequest request = RequestMessage as ObjectUpdateRequest;
            ObjectUpdateResponse response = new ObjectUpdateResponse();
            // The cast runs before the try, so a null request throws to the caller; an item of
            // another type gives null, which is passed on to the builder inside the try.
            ralsarel_tbl_hasta_takip UpdateObject = request.UpdateItem as ralsarel_tbl_hasta_takip;

            var Executor = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                ParameterBag parameterBag = RALSAREL.Common.Helpers.ParameterHelper.UpdateParametersBuilder.Build(UpdateObject);
                Executor.ExecuteSpReader("fun_hasta_takip_update", parameterBag);
                // If the builder or the call throws, UpdatedItem is never assigned and the
                // response carries only the false flag.
                response.IsTransactionSuccess = true;
                // Echoes back the caller's own instance, not values reread from the database.
                response.UpdatedItem = UpdateObject;
            }
            catch
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }
        
    }
}
