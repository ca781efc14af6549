/*
 * Reads the bundle that holds a product through fun_kofre_bilgi_selectbyurunid, taking the product
 * id from a generic ObjectSelectByIdRequest. The result travels in a
 * KofreUrunlerFromBarkodResponse, but only KofreBilgi is filled. KofreUrunBilgi is never set here.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Ticari.Satis.Kofre
{
    /// <summary>
    /// Looks up the bundle header that contains a given product id. Only the first returned row is
    /// used.
    /// </summary>
    public class KofreUrunlerFromUrunIdTransaction : BaseBusinessTransaction
    {
        private const string pUrunId = "_urun_id";

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // A request of another type makes this null. Reading id below then throws inside the
            // try, so the caller gets an unsuccessful response.
            ObjectSelectByIdRequest objectSelectByIdRequest = RequestMessage as ObjectSelectByIdRequest;
            KofreUrunlerFromBarkodResponse kofreSelectResponse = new KofreUrunlerFromBarkodResponse();
            var iCommandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                var selectKofreParameters = new ParameterBag();
                selectKofreParameters.AddNewParameter(pUrunId, objectSelectByIdRequest.id);
                var resultBag = iCommandExecuter.ExecuteSpReader("fun_kofre_bilgi_selectbyurunid", selectKofreParameters);

                // With no rows the response returns unsuccessful, without an error being raised.
                if (resultBag.HasValue)
                {
                    // Success is set before the mapping runs. If mapping throws, the catch sets it
                    // back to false.
                    kofreSelectResponse.IsTransactionSuccess = true;
                    kofreSelectResponse.KofreBilgi = MappingHelper.MapSingleObject<ralsarel_tbl_kofre_bilgi>(resultBag.FirstTable.Rows[0]);
                    return kofreSelectResponse;
                }
            }
            catch
            {
                // The exception is discarded without being logged.
                kofreSelectResponse.IsTransactionSuccess = false;
            }
            return kofreSelectResponse;
        }
    }
}
