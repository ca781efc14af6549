/*
 * Reads all patient image rows from fun_hasta_resim_selectall and maps the first result table to
 * an array of ralsarel_tbl_hasta_resim; the request is not used.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Commercial.Current.Patient.PatientImage
{
    /// <summary>
    /// Transaction Class for hasta resim seçme
    /// </summary>
    public class HastaResimSelectAllTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectAllResponse tResponseMessage = new ObjectSelectAllResponse();
            ralsarel_tbl_hasta_resim[] tResultItems = null;

            var tCommandExecuter = Build.GetCommandExecuter();

            try
            {
                var tQuery = tCommandExecuter.ExecuteSpReader("fun_hasta_resim_selectall");

                // SelectedAllItem is null when the procedure returns no value, and the call is
                // still reported as successful. An exception from the query or the mapping reports
                // failure.
                tResponseMessage.SelectedAllItem = tResultItems;

                if (tQuery.HasValue)
                    tResponseMessage.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_hasta_resim>(tQuery.FirstTable);

                tResponseMessage.IsTransactionSuccess = true;
            }
            catch
            {
                tResponseMessage.IsTransactionSuccess = false;
            }

            return tResponseMessage;
        }
    }
}
