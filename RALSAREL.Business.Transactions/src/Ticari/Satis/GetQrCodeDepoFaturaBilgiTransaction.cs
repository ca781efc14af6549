/*
 * Calls fun_qr_kod_get_depo_fatura_bilgi with the QR code fields of a
 * GetQrKodDepoFaturaBilgiRequest and returns the first returned row, mapped to
 * ralsarel_view_alis_fatura_kalem, as alis_fatura_bilgi.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.QrCode;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class GetQrCodeDepoFaturaBilgiTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as GetQrKodDepoFaturaBilgiRequest;
            var response = new GetQrKodDepoFaturaBilgiResponse();
            // Uses the caller's open executer when the request carries one, otherwise builds a new
            // one; this runs before the try, so a null request throws to the caller.
            var cExecuter = (request.OpenCommandExecuter == null ? RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true) : request.OpenCommandExecuter);

            try
            {
                var Parameters = new ParameterBag();
                // These parameter names carry no underscore prefix and are passed exactly as
                // written.
                Parameters.AddNewParameter("qr_code_id", request.qr_code_id);
                Parameters.AddNewParameter("global_ticaret_numarasi", request.global_ticaret_numarasi);
                Parameters.AddNewParameter("parti_numarasi", request.parti_numarasi);
                Parameters.AddNewParameter("seri_numarasi", request.seri_numarasi);

                var result = cExecuter.ExecuteSpReader("fun_qr_kod_get_depo_fatura_bilgi", Parameters);
                // With no value, alis_fatura_bilgi stays unset and the call still succeeds; with
                // several rows only the first is used.
                if (result.HasValue)
                {
                    ralsarel_view_alis_fatura_kalem item = MappingHelper.MapSingleObject<ralsarel_view_alis_fatura_kalem>(result.FirstTable.Rows[0]);
                    response.alis_fatura_bilgi = item;
                }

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
