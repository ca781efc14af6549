/*
 * Reads every pharmacy account through the fun_cari_eczane_selectall stored procedure with no
 * parameters, maps the first returned table into an array of ralsarel_tbl_cari_eczane, and reports
 * any thrown exception only as IsTransactionSuccess false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;


namespace RALSAREL.Business.Transactions.Commercial.Current.Pharmacy
{
    /// <summary>
    /// Lists all pharmacy accounts; the request is not read.
    /// </summary>
    public class PharmacyCurrentSelectAllTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectAllResponse response = new ObjectSelectAllResponse();

            ralsarel_tbl_cari_eczane[] items = null;

            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var ret = commandExecuter.ExecuteSpReader("fun_cari_eczane_selectall");

                // An empty result leaves the list null.
                response.SelectedAllItem = items;

                // Each row of FirstTable becomes one object through MappingHelper; if mapping
                // throws, the catch runs and SelectedAllItem stays null.
                if (ret.HasValue)
                    response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_cari_eczane>(ret.FirstTable);

                // This is set last, so success is reported only when both the call and the mapping
                // finished.
                response.IsTransactionSuccess = true;
            }
            catch
            { response.IsTransactionSuccess = false; }

            return response;
        }

    }
}
