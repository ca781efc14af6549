/*
 * Passes the ralsarel_tbl_filtre from the request to fun_filtre_update as parameters and returns
 * the same object as UpdatedItem.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DependencyController;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Common.Filtre
{
    /// <summary>
    /// Updates a filter row directly from an ralsarel_tbl_filtre item. Unlike insert, the name is not
    /// upper-cased and filtre_xml is not regenerated here.
    /// </summary>
    public class FiltreUpdateTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectUpdateRequest serviceRequest = RequestMessage as ObjectUpdateRequest;
            ObjectUpdateResponse serviceResponse = new ObjectUpdateResponse();
            // The cast and the UpdateItem read happen before the try, so a null request throws to
            // the caller instead of being reported as failure. An UpdateItem of another type
            // becomes null and is handed to the parameter builder.
            ralsarel_tbl_filtre eKurumTur = serviceRequest.UpdateItem as ralsarel_tbl_filtre;
            ICommandExecuter commandExecuter = Build.GetCommandExecuter(true);
            try
            {
                var paramaterBag = RALSAREL.Common.Helpers.ParameterHelper.UpdateParametersBuilder.Build(eKurumTur);
                var resultBag = commandExecuter.ExecuteSpReader("fun_filtre_update", paramaterBag);
                // Success depends only on the call not throwing; the returned result bag is never
                // examined.
                serviceResponse.IsTransactionSuccess = true;
                serviceResponse.UpdatedItem = eKurumTur;
            }
            catch
            {
                serviceResponse.IsTransactionSuccess = false;
            }

            return serviceResponse;
        }
    }
}
