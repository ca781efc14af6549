/*
 * Reads stock QR code rows through the stored function fun_qr_kod_karekod_sorgula, passing five
 * values taken from the request, and returns the first result table as ralsarel_tbl_qr_kod rows in
 * a GetAllStockQRCodesResponse. Success is true only when the reader reports a value. An empty
 * reader result or any exception gives IsTransactionSuccess false, and so does a request of
 * another type: the cast yields null and the first property read throws inside the try.
 */
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System.Linq;

namespace RALSAREL.Business.Transactions.Common.QrCode
{
    public class GetAllStockQrCodesTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            var allStockQrCodesRequestMessage = RequestMessage as RALSAREL.Common.BusinessMessages.Ticari.QrCode.GetAllStockQRCodesRequest;
            var qrCodesResponse = new RALSAREL.Common.BusinessMessages.Ticari.QrCode.GetAllStockQRCodesResponse();
            var command = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var parameters = new ParameterBag();
                // Each value is bound under the argument name written here and passed exactly as
                // the request holds it, with no checks or defaults.
                parameters.AddNewParameter("_uzerindeki_karekodlar", allStockQrCodesRequestMessage.UzerindekiKarekodlariGetir);
                parameters.AddNewParameter("_takas_karekodlar", allStockQrCodesRequestMessage.TakasKarekodlariGetir);
                parameters.AddNewParameter("_emanet_karekodlar", allStockQrCodesRequestMessage.EmanetKarekodlariGetir);
                parameters.AddNewParameter("_satilan_karekodlar", allStockQrCodesRequestMessage.SatisKarekodlariGetir);
                parameters.AddNewParameter("_satis_tarihi", allStockQrCodesRequestMessage.SatisKarekodlarMiad);

                var result = command.ExecuteSpReader("fun_qr_kod_karekod_sorgula", parameters);
                if (result.HasValue)
                {
                    // Only the first result table is read. Its rows are mapped to an array and
                    // then turned into a List for QRKodInfoList.
                    qrCodesResponse.QRKodInfoList = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_qr_kod>(result.FirstTable).ToList();
                    qrCodesResponse.IsTransactionSuccess = true;
                }
                else
                {
                    qrCodesResponse.IsTransactionSuccess = false;
                }
            }
            catch
            {
                qrCodesResponse.IsTransactionSuccess = false;
            }
            return qrCodesResponse;
        }
    }
}
