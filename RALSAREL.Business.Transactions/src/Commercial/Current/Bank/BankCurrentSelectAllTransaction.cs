/*
 * Runs fun_cari_banka_selectall with no parameters and maps the result rows into
 * ralsarel_tbl_cari_banka objects returned as SelectedAllItem. No request field is read, so
 * RequestMessage may be null.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;

namespace RALSAREL.Business.Transactions.Commercial.Current.Bank
{
    /// <summary>
    /// Lists every bank account record. IsTransactionSuccess reports whether the listing succeeded.
    /// </summary>
    public class BankCurrentSelectAllTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectAllResponse response = new ObjectSelectAllResponse();
            ralsarel_tbl_cari_banka[] query = null;
            var mExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                var mResult = mExecuter.ExecuteSpReader("fun_cari_banka_selectall");
                // SelectedAllItem is set to null first, so a call that returns no rows answers
                // with null and not with an empty array.
                response.SelectedAllItem = query;

                if (mResult.HasValue)
                {
                    response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_cari_banka>(mResult.FirstTable);
                }
                // Reached only when both the call and the mapping finish without throwing.
                response.IsTransactionSuccess = true;
            }
            catch
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
