/*
 * Fetches ralsarel_tbl_icsel_barkod rows tied to the request's UrunId from
 * fun_mustahzar_icsel_urun_bilgi_getir, returns them as a list and flags whether any result came
 * back.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Common.BusinessMessages.Common.Product;
using System;
using RALSAREL.Common.Helpers;
using System.Linq;

namespace RALSAREL.Business.Transactions.Common.Product
{
    public class GetMustahzarIcselUrunBilgiTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // A mismatched request type leads to a caught exception at request.UrunId and a failed
            // response.
            GetMustahzarIcselUrunBilgiRequest request = RequestMessage as GetMustahzarIcselUrunBilgiRequest;
            var response = new GetMustahzarIcselUrunBilgiResponse();
            var dal = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                ParameterBag prms = new ParameterBag();
                prms.AddNewParameter("_dissal_urun_id", request.UrunId);
                var result = dal.ExecuteSpReader("fun_mustahzar_icsel_urun_bilgi_getir", prms);
                // Success means only that the call completed; an empty result still reports true,
                // with IcselUrunBilgi unset and IcselUrunMevcut left at its default.
                response.IsTransactionSuccess = true;
                if (result.HasValue)
                {

                    // All rows of the first table are mapped to an array, then copied into a List
                    // for the response.
                    response.IcselUrunBilgi = MappingHelper.MapMultipleObjectToArray<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_icsel_barkod>(result.FirstTable).ToList();
                    response.IcselUrunMevcut = true;
                }
            }
            catch (Exception)
            {
                response.IsTransactionSuccess = false;
                return response;
            }
            return response;
        }
    }
}
