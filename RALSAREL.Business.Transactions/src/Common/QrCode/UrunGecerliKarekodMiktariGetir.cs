/*
 * Holds three transactions that read per-product QR code information from database functions. Two
 * of them return urun_karekod_adet_bilgi records in the same response type. One takes no input and
 * returns whatever its function reports, and the other is limited to the request's UrunIdList. The
 * third returns full QR code records for the listed products. Each one sets success once its call
 * returns, whether or not rows came back, and turns it false only on an exception.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Collections.Generic;

namespace RALSAREL.Business.Transactions.Common.QrCode
{
    public class EksikKarekodluUrunListeGetirTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// The request is ignored and the function is called without parameters, so the result is
        /// the function's whole result set.
        /// </summary>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var response = new UrunGecerliKarekodMiktariGetirResponse();
            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {

                var parameterBag = new ParameterBag();

                var resultBag = commandExecuter.ExecuteSpReader(@"fun_urun_stok_karekod_farklilik_getir");

                // Rows map to urun_karekod_adet_bilgi records; when the bag has no value,
                // QrKodInfoList stays unassigned.
                if (resultBag.HasValue)
                {
                    // Tüm ürünleri listeye çek
                    List<urun_karekod_adet_bilgi> urunList = MappingHelper.MapMultipleObject<urun_karekod_adet_bilgi>(resultBag.FirstTable);
                    // Ürünleri response a ata
                    response.QrKodInfoList = urunList;
                }

                // Success is set even when the result has no value.
                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                // The exception is not logged; only the flag reports it.
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }

    /// <summary>
    /// Seçilen kareli ürünlerin seri numaralarını, BKM,MIAD değilerini getirir.
    /// </summary>
    public class UrunGecerliManuelMiadGetirTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Sends the product id list as one parameter and maps the rows as full QR code records
        /// rather than count records.
        /// </summary>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as UrunGecerliManuelMiadGetirRequest;
            var response = new UrunGecerliManuelMiadGetirResponse();
            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_urun_id_list", request.UrunIdList, false);


                var resultBag = commandExecuter.ExecuteSpReader(@"fun_urun_stok_manuel_karekod_getir", parameterBag);

                if (resultBag.HasValue)
                {
                    // Tüm ürünleri listeye çek
                    List<ralsarel_tbl_qr_kod> urunList = MappingHelper.MapMultipleObject<ralsarel_tbl_qr_kod>(resultBag.FirstTable);
                    // Ürünleri response a ata
                    response.QrKodList = urunList;
                }

                // This line is reached whether or not rows came back, so a true flag may come with
                // QrKodList unassigned.
                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                // No logging takes place; the false flag is the only trace of the failure.
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }

    public class UrunGecerliKarekodMiktariGetirTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Follows the same flow as the parameterless transaction at the top of the file, but is
        /// limited to the request's UrunIdList and calls a different function; both fill
        /// QrKodInfoList.
        /// </summary>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as UrunGecerliKarekodMiktariGetirRequest;
            var response = new UrunGecerliKarekodMiktariGetirResponse();
            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_urun_id_list", request.UrunIdList, false);


                var resultBag = commandExecuter.ExecuteSpReader(@"fun_urun_stok_karekod_sayi_getir", parameterBag);

                if (resultBag.HasValue)
                {
                    // Tüm ürünleri listeye çek
                    List<urun_karekod_adet_bilgi> urunList = MappingHelper.MapMultipleObject<urun_karekod_adet_bilgi>(resultBag.FirstTable);
                    // Ürünleri response a ata
                    response.QrKodInfoList= urunList;
                }

                // Set whether or not rows came back, so an empty lookup still reports success.
                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                // Exceptions here, including a null request from a request of another type, only
                // set the flag false.
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
