/*
 * Loads the credit card records tied to one current account. The id from an
 * ObjectSelectByCurrentIdRequest is the only parameter of fun_kredi_kartlari_selectbycurrentid.
 * The rows of the first result table are mapped into ralsarel_tbl_kredi_kartlari objects on the
 * response.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Commercial.Current
{
    /// <summary>
    /// Bankaya ait tüm pos cihazları ve kredi kartı türlerini getiren transaction.
    /// </summary>
    public class BankCCSelectByCurrentIdTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// The database function receives the account id under this parameter name.
        /// </summary>
        private const string CS_SELECT_PARAMETER = "_cari_id";
        /// <summary>
        /// Bankaya ait tüm pos cihazları ve kredi kartı türlerini getirir.
        /// </summary>
        /// <param name="RequestMessage"></param>
        /// <returns></returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = (RequestMessage as ObjectSelectByCurrentIdRequest);
            var response = new ObjectSelectByCurrentIdResponse();
            // This is read before the try block, so the request must be a non-null
            // ObjectSelectByCurrentIdRequest. A null or differently typed request throws here
            // instead of producing a failed response.
            int deger = request.currentId;
            var cmdExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var pBag = new ParameterBag();
                pBag.AddNewParameter(CS_SELECT_PARAMETER, deger);
                var rBag = cmdExecuter.ExecuteSpReader("fun_kredi_kartlari_selectbycurrentid", pBag);
                // An empty result leaves SelectedByCurrentIdItems unset, and the call still counts
                // as a success.
                if (rBag.HasValue)
                    response.SelectedByCurrentIdItems = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_kredi_kartlari>(rBag.FirstTable);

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
