/*
 * The request id is bound as text under the _banka_id name, the commission select function is
 * called, and one commission object is mapped from the result. No permission overrides are
 * declared here. Exceptions are caught and dropped without setting anything. So an error, like an
 * empty result, leaves IsTransactionSuccess as the response type starts it, and only a mapped row
 * sets it true.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Commercial.Current.Bank
{
    /// <summary>
    /// Fetches a commission rate by its id (sent as _banka_id).
    /// </summary>
    public class BankKomisyonSelectByIdTransaction : BaseBusinessTransaction
    {
        const string IdentifyColumnField = "_banka_id";

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // A request of another type becomes null here, and reading request.id then throws into
            // the empty catch.
            ObjectSelectByIdRequest request = RequestMessage as ObjectSelectByIdRequest;
            ObjectSelectByIdResponse response = new ObjectSelectByIdResponse();
            ralsarel_tbl_cari_banka_komisyon mItem = new ralsarel_tbl_cari_banka_komisyon();
            var mExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            string mSelectByValue = string.Empty;
            try
            {
                // The property found here is discarded.
                mItem.GetType().GetProperty(IdentifyColumnField);
                // Any id is sent, including 0, which is bound as "0".
                mSelectByValue = request.id.ToString();
                ParameterBag parameters = new ParameterBag();
                parameters.AddNewParameter(IdentifyColumnField, mSelectByValue);
                var mResult = mExecuter.ExecuteSpReader("fun_cari_banka_komisyon_select", parameters);
                // When nothing comes back an empty object is returned with failure left unset.
                response.SelectedByIdItem = mItem;

                if (mResult.HasValue)
                {
                    // Rows after the first are ignored.
                    response.SelectedByIdItem = MappingHelper.MapSingleObject<ralsarel_tbl_cari_banka_komisyon>(mResult.FirstTable.Rows[0]);
                    response.IsTransactionSuccess = true;
                }
            }
            catch
            {
               
            }
            return response;
        }
    }
}
