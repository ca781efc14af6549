/*
 * Lists every hospital record by running "fun_cari_hastane_selectall" with no parameters and
 * mapping its first result table into an array on the response.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Commercial.Current.Hospital
{
    /// <summary>
    /// Lists every hospital record. IsTransactionSuccess reports whether the listing succeeded.
    /// </summary>
    public class HospitalCurrentSelectAllTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as ObjectSelectAllRequest;
            var response = new ObjectSelectAllResponse();
            ralsarel_tbl_cari_hastane[] records = null;
            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                ResultBag result = commandExecuter.ExecuteSpReader("fun_cari_hastane_selectall");

                // Null is assigned first, so an empty result or a failure returns SelectedAllItem
                // as null.
                response.SelectedAllItem = records;
                if (result.HasValue)
                {
                    // Each row of the first result table becomes one record; any further tables
                    // are ignored.
                    response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_cari_hastane>(result.FirstTable);
                }
                // Success is true even when no rows come back, so only SelectedAllItem shows an
                // empty listing.
                response.IsTransactionSuccess = true;
            }
            catch
            {
                // The exception is swallowed without logging, so callers see only
                // IsTransactionSuccess as false.
                response.IsTransactionSuccess = false;
            }
            
            return response;
        }
    }
}
