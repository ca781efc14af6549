/*
 * Fetches product details for one bundle id through fun_kofre_urun_bilgi_getir and maps every
 * returned row into a typ_kofre_urun_bilgi array.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.Ticari.Satis.Kofre
{
    public class KofreUrunBilgiGetirTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            KofreUrunBilgiGetirRequest request = requestMessage as KofreUrunBilgiGetirRequest;
            KofreUrunBilgiGetirResponse response = new KofreUrunBilgiGetirResponse();
            var iCommandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                // A request of another type skips the call and IsTransactionSuccess is not
                // assigned.
                if (request != null)
                {
                    ParameterBag parameters = new ParameterBag();
                    parameters.AddNewParameter("_kofre_id", request.KofreId);
                    var resultbag = iCommandExecuter.ExecuteSpReader("fun_kofre_urun_bilgi_getir", parameters);
                    // With no rows, UrunBilgiList stays unset while the call still reports
                    // success.
                    if (resultbag.HasValue)
                    {
                        response.UrunBilgiList = MappingHelper.MapMultipleObjectToArray<typ_kofre_urun_bilgi>(resultbag.FirstTable);
                    }
                    response.IsTransactionSuccess = true;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged, but IsTransactionSuccess is not assigned on this path,
                // so the response keeps its default value.
                SystemHelpers.SaveExceptionLog(ex);
            }

            return response;
        }
    }
}
