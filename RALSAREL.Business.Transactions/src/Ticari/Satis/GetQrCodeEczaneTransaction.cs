/*
 * Sends the global_ticaret_numarasi and seri_numarasi of request.karekod_eleman to
 * fun_qr_kod_get_eczane and returns the first returned row, mapped to ralsarel_tbl_cari_eczane, as
 * eczane_eleman.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.QrCode;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class GetQrCodeEczaneTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as GetQrKodEczaneRequest;
            var response = new GetQrKodEczaneResponse();
            // Reuses the caller's open executer when given; this line is outside the try, so a
            // null request throws to the caller.
            var cExecuter =(request.OpenCommandExecuter==null? RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true): request.OpenCommandExecuter);

            try
            {
                var Parameters = new ParameterBag();
                // A null karekod_eleman throws here and the catch turns it into a failed response.
                Parameters.AddNewParameter("global_ticaret_numarasi", request.karekod_eleman.global_ticaret_numarasi);
                Parameters.AddNewParameter("seri_numarasi", request.karekod_eleman.seri_numarasi);

                var result = cExecuter.ExecuteSpReader("fun_qr_kod_get_eczane", Parameters);
                // No value leaves eczane_eleman unset but still reports success; only the first
                // row is mapped.
                if (result.HasValue)
                {
                    ralsarel_tbl_cari_eczane item = MappingHelper.MapSingleObject<ralsarel_tbl_cari_eczane>(result.FirstTable.Rows[0]);
                    response.eczane_eleman = item;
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
