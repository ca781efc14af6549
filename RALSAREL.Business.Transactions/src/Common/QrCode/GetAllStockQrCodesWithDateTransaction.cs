/*
 * Runs a QR code stock query limited by a date range, a product id and a sale status through
 * fun_qr_kod_karekod_tarihli_sorgula, and returns the first result table as ralsarel_tbl_qr_kod
 * rows in a GetAllStockQRCodesWithListResponse. Five category values, two dates, a product id and
 * a status are all read from the request and bound by name. Any exception, including the one
 * thrown when a request of another type is cast to null, sets IsTransactionSuccess to false.
 */
using RALSAREL.Common.BusinessMessages.Ticari.QrCode;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System.Linq;

namespace RALSAREL.Business.Transactions.Common.QrCode
{
        public class GetAllStockQrCodesWithDateTransaction : BaseBusinessTransaction
        {
                public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
                {
                        var allStockQrCodesRequestMessage = RequestMessage as GetAllStockQRCodesWithListRequest;
                        var qrCodesResponse = new GetAllStockQRCodesWithListResponse();
                        var command = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

                        // Only this argument name is held in a local constant, while the other
                        // eight are written inline. Renaming this parameter therefore touches just
                        // this line.
                        const string _satis_bilgi_durumu = "_satis_bilgi_durumu";
                        try
                        {
                                var parameters = new ParameterBag();
                                // Compared with the undated query, this one also sends
                                // _alinan_karekodlar, and it fills _takas_karekodlar from
                                // TakasVerilenKarekodlariGetir.
                                parameters.AddNewParameter("_uzerindeki_karekodlar", allStockQrCodesRequestMessage.UzerindekiKarekodlariGetir);
                                parameters.AddNewParameter("_alinan_karekodlar", allStockQrCodesRequestMessage.AlisKarekodlariGetir);
                                parameters.AddNewParameter("_takas_karekodlar", allStockQrCodesRequestMessage.TakasVerilenKarekodlariGetir);
                                parameters.AddNewParameter("_emanet_karekodlar", allStockQrCodesRequestMessage.EmanetKarekodlariGetir);
                                parameters.AddNewParameter("_satilan_karekodlar", allStockQrCodesRequestMessage.SatisKarekodlariGetir);
                                // Start and end dates, product id and status are passed exactly as
                                // the request holds them; this method does no conversion or
                                // checking.
                                parameters.AddNewParameter("_baslangic_tarih", allStockQrCodesRequestMessage.BaslangicTarih);
                                parameters.AddNewParameter("_bitis_tarih", allStockQrCodesRequestMessage.BitisTarih);
                                parameters.AddNewParameter("_urun_id", allStockQrCodesRequestMessage.UrunId);
                                parameters.AddNewParameter(_satis_bilgi_durumu, allStockQrCodesRequestMessage.SatisDurumu);

                                var result = command.ExecuteSpReader("fun_qr_kod_karekod_tarihli_sorgula", parameters);
                                if (result.HasValue)
                                {
                                        // Rows are mapped only when the reader reports a value.
                                        // The array from MapMultipleObjectToArray is turned into a
                                        // List for QRKodInfoList.
                                        qrCodesResponse.QRKodInfoList = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_qr_kod>(result.FirstTable).ToList();
                                        qrCodesResponse.IsTransactionSuccess = true;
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
