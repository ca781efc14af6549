/*
 * Runs two queries keyed on the same KofreId: fun_kofre_bilgi_select for the header and
 * fun_kofre_urun_selectbykofreid for the products. Both results go onto one
 * KofreUrunSelectResponse. Each query gets its own parameter bag, because the header procedure
 * takes _id and the product procedure takes _kofre_id. The product query runs whether or not a
 * header row came back.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.Ticari.Satis.Kofre
{
    /// <summary>
    /// Loads a bundle header and its product list. KofreUpdateStokTransaction depends on
    /// KofreUrunList to match sold items.
    /// </summary>
    public class KofreWithUrunSelectTransaction : BaseBusinessTransaction
    {

        private const string PId = "_id";
        private const string PKofreId = "_kofre_id";

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            KofreUrunSelectRequest request = requestMessage as KofreUrunSelectRequest;
            KofreUrunSelectResponse response = new KofreUrunSelectResponse();
            var iCommandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {

                ParameterBag parameters = new ParameterBag();
                // A null request or one of another type skips both queries. It returns an
                // unsuccessful response without raising an exception.
                if (request != null)
                {
                    parameters.AddNewParameter(PId, request.KofreId);
                    var resultbag = iCommandExecuter.ExecuteSpReader("fun_kofre_bilgi_select", parameters);

                    if (resultbag.HasValue)
                    {
                        // The header is optional. Only the product list query decides
                        // IsTransactionSuccess.
                        response.KofreBilgi = MappingHelper.MapSingleObject<ralsarel_tbl_kofre_bilgi>(resultbag.FirstTable.Rows[0]);
                    }

                    var paramsCustomer = new ParameterBag();
                    paramsCustomer.AddNewParameter(PKofreId, request.KofreId);
                    var resultbagCustomer = iCommandExecuter.ExecuteSpReader("fun_kofre_urun_selectbykofreid", paramsCustomer);
                    // When the bundle has no products, KofreUrunList stays unset and the response
                    // is unsuccessful.
                    if (resultbagCustomer.HasValue)
                    {
                        // KofreUpdateStokTransaction reads this array with Count() and indexing to
                        // match sold items. When it is left unset, that caller's loop throws and
                        // its catch reports failure.
                        response.KofreUrunList = MappingHelper.MapMultipleObjectToArray<ralsarel_view_kofre_urun>(resultbagCustomer.FirstTable);
                        response.IsTransactionSuccess = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is swallowed without logging.
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
