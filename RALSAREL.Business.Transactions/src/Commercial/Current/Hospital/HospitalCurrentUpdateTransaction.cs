/*
 * Updates one hospital account. The request's UpdateItem is cast to ralsarel_tbl_cari_hastane,
 * turned into parameters by UpdateParametersBuilder, and passed to fun_cari_hastane_update. On
 * success, the same object is returned as UpdatedItem. The transaction reports itself as the Cari
 * function with the Update operation.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Commercial.Current.Hospital
{
    public class HospitalCurrentUpdateTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectUpdateRequest objectUpdateRequest = RequestMessage as ObjectUpdateRequest;
            ObjectUpdateResponse objectUpdateResponse = new ObjectUpdateResponse();

            ralsarel_tbl_cari_hastane hastane = objectUpdateRequest.UpdateItem as ralsarel_tbl_cari_hastane;
            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {

                // The builder derives the parameters from the entity's properties, so every
                // property it picks up is sent to the routine.
                ParameterBag parameterBag = RALSAREL.Common.Helpers.ParameterHelper.UpdateParametersBuilder.Build<ralsarel_tbl_cari_hastane>(hastane);
                // The routine's result is discarded; success means only that no exception was
                // thrown.
                commandExecuter.ExecuteSpReader("fun_cari_hastane_update", parameterBag);

                objectUpdateResponse.IsTransactionSuccess = true;
                // The returned object is the one from the request, not a re-read row. Values
                // changed by the routine are not reflected.
                objectUpdateResponse.UpdatedItem = hastane;
            }
            catch
            {
                // Builder or executer exceptions collapse into a false flag with no further
                // detail.
                objectUpdateResponse.IsTransactionSuccess = false;
            }
            return objectUpdateResponse;
        }
        public override AuthenticationFunctionType FunctionType
        {
            get { return AuthenticationFunctionType.Cari; }
        }
        public override AuthenticationOperationType OperationType
        {
            get { return AuthenticationOperationType.Update; }
        }
    }
}
