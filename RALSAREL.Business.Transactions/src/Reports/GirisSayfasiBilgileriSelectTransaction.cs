/*
 * Runs fun_rpt_giris_verisi_v2 with an empty parameter bag and maps its first table into
 * ralsarel_tmp_giris_verisi_v2 objects for an ObjectSelectAllResponse.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Reports
{
    public class GirisSayfasiBilgileriSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var response = new ObjectSelectAllResponse();

            var db = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var parameterBag2 = new ParameterBag();

                var rs2 = db.ExecuteSpReader("fun_rpt_giris_verisi_v2", parameterBag2);


                if (rs2.HasValue)
                {
                    // Success is set only when rows come back. An empty result returns without
                    // setting either the flag or SelectedAllItem.
                    response.IsTransactionSuccess = true;
                    response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tmp_giris_verisi_v2>(rs2.FirstTable);
                }
            }
            catch
            {
                // The bare catch swallows every exception, including ones from the mapping step.
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
