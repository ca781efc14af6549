/*
 * Merges an old product into a surviving product: the database merge runs through
 * fun_urun_birlestir, and the resulting stock is then re-entered through
 * StokIslemeKapatTransaction. Before the merge, stock is read either as a list of QR-code rows or,
 * when there are none, as a plain count. That choice decides how the stock step is fed. LogItem
 * and LogItemEskiUrunId are set early in ExecuteTransaction and read by GenerateLogObject, which
 * ExecuteTransaction calls itself after the merge.
 */
using RALSAREL.Common.Objects.BusinessMessages.Commercial.Product;
using RALSAREL.Common.Objects.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.BusinessMessages.Sayim;
using RALSAREL.Common.Helpers.Mustahzar;
using RALSAREL.Common.Objects.Constants;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using CommonHelper = RALSAREL.Common.Helpers;
using CommonStatic = RALSAREL.Common.StaticData;

using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data;


using System.Data;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Constants.Enums;


namespace RALSAREL.Business.Transactions.Commercial.Product
{
    public class ProductMergeTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// One logger shared by all instances, named after the declaring type.
        /// </summary>
        private static readonly RalsarelLogger Log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod()?.DeclaringType);
        /// <summary>
        /// The surviving product and the old product's id, kept for the user log. Both are set
        /// before any check, so they hold values even when the merge is refused.
        /// </summary>
        private ralsarel_tbl_mustahzar_temel LogItem;
        private int LogItemEskiUrunId;

        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.Urun;
            }
        }

        public override AuthenticationOperationType OperationType
        {
            get
            {
                return AuthenticationOperationType.Update;
            }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ProductMergeRequest request = RequestMessage as ProductMergeRequest;
            ProductUpdateResponse response = new ProductUpdateResponse();


            ralsarel_tbl_mustahzar_temel mustahzarBilgi = request.UrunBilgi;
            // The name is trimmed and upper-cased on the request's own object. This changed object
            // is what the update parameters, the response and the log all use.
            mustahzarBilgi.urun_adi = mustahzarBilgi.urun_adi.Trim().ToUpper();
            Data.DBExecuter.Interfaces.ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            LogItem = mustahzarBilgi;
            LogItemEskiUrunId = request.EskiUrun.urun_id;
            // Merging is refused only when both products pass MustahzarHelper.isRxUrunu. The early
            // return comes before the try block, so it sets an error message and a warning log but
            // leaves IsTransactionSuccess untouched.
            if (MustahzarHelper.isRxUrunu(mustahzarBilgi) && MustahzarHelper.isRxUrunu(request.EskiUrun))
            {
                response.ErrorMessageText = "İki Rx ürünü birleştirilemez.";
                response.HasErrorMessage = true;
                Log.Warn($"İki Rx ürünü birleştirilmeye çalışıldı. Ürün 1: {mustahzarBilgi.urun_id}, Ürün 2: {request.EskiUrun.urun_id}");
                return response;
            }

            try
            {

                // ilac_tipi 5 is refused unless the id is listed in
                // UrunlerConstant.KargoHizmetleri. The thrown exception lands in the catch below,
                // so the caller sees a failed transaction and the message reaches only the error
                // log.
                if (mustahzarBilgi.ilac_tipi == 5 && ! UrunlerConstant.KargoHizmetleri.Contains(mustahzarBilgi.urun_id))
                    throw new Exception("İlaç Tipi Hizmet olarak seçilemez.");



                var karekodEkIslemleriList = new List<ralsarel_tbl_qr_kod>();
                var urunStokSayisi = 0;

                ParameterBag parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_urun_id", mustahzarBilgi.urun_id, false);
                parameterBag.AddNewParameter("_urun_id_2", request.EskiUrun.urun_id, false);

                
                // Stock is read with both ids and before fun_urun_birlestir runs. QR-code rows,
                // when present, take precedence over the plain count.
                Data.DBExecuter.DBBases.ResultBag dbResultStokKarekod = commandExecuter.ExecuteSpReader("fun_qr_code_stok_select_product_merge", parameterBag);

                if (dbResultStokKarekod.HasValue)
                {
                    karekodEkIslemleriList = CommonHelper.MappingHelper.MapMultipleObject<ralsarel_tbl_qr_kod>(dbResultStokKarekod.FirstTable);
                }
                else
                {
                    // Karekodlu stok value gelmediği için sipariş işleminden hata alıyordu
                    var parameterBuilderEnvanterStokMiktar = new ParameterBag();
                    parameterBuilderEnvanterStokMiktar.AddNewParameter("_urun_id", mustahzarBilgi.urun_id, false);
                    parameterBuilderEnvanterStokMiktar.AddNewParameter("_urun_id_2", request.EskiUrun.urun_id, false);
                    Data.DBExecuter.DBBases.ResultBag dbResultEnvanterStokMiktar = commandExecuter.ExecuteSpReader("fun_urun_birlestir_stok_sayisi_getir", parameterBuilderEnvanterStokMiktar);

                    if (dbResultEnvanterStokMiktar.HasValue)
                    {
                        // Field<int> needs the first column to come back as a 32-bit integer. Any
                        // other type throws before the merge runs, so nothing is merged and the
                        // catch reports failure.
                        urunStokSayisi = dbResultEnvanterStokMiktar.FirstTable.Rows[0].Field<int>(0);
                    }
                }

                // The update parameters are built from the surviving product by
                // UpdateParametersBuilder, and _eski_urun_id adds the product being merged away.
                var parameterBuilder = CommonHelper.ParameterHelper.UpdateParametersBuilder.Build(mustahzarBilgi);
                parameterBuilder.AddNewParameter("_eski_urun_id", request.EskiUrun.urun_id, false);

                Data.DBExecuter.DBBases.ResultBag dbResult = commandExecuter.ExecuteSpReader("fun_urun_birlestir", parameterBuilder);

                response.UpdatedItem = mustahzarBilgi;
                // The log is generated right after the merge call, so it exists even if the stock
                // step below fails.
                GenerateLogObject();


                var siparisResponse = new StokIslemeKapatRequest();
                siparisResponse.UrunId = mustahzarBilgi.urun_id;

                // With QR rows, the stock step gets the list, KarekodluSayim true and a quantity
                // equal to the row count, so 4 rows give StokMiktar 4. Without them it gets no
                // list and the count read earlier, which stays 0 when that read returned nothing.
                if (karekodEkIslemleriList != null && karekodEkIslemleriList.Count > 0)
                {
                    siparisResponse.KarekodListe = karekodEkIslemleriList;
                    siparisResponse.KarekodluSayim = true;
                    siparisResponse.StokMiktar = siparisResponse.KarekodListe.Count;
                }
                else
                {
                    siparisResponse.KarekodListe = null;
                    siparisResponse.KarekodluSayim = false;
                    siparisResponse.StokMiktar = urunStokSayisi;
                }

                var stokIslemeKapatTransaction = new RALSAREL.Business.Transactions.Sayim.StokIslemeKapatTransaction();
                // yetki denetimi icin gerekli
                if (RequestMessage != null)
                {
                    siparisResponse.Header = RequestMessage.Header;
                }

                var stokIslemeKapatResponse = stokIslemeKapatTransaction.ExecuteTransaction(siparisResponse) as StokIslemeKapatResponse;

                // A failed or missing stock response does not undo the merge: the response carries
                // a warning message, yet IsTransactionSuccess is still set to true.
                if (stokIslemeKapatResponse == null || !stokIslemeKapatResponse.IsTransactionSuccess)
                {
                    response.HasErrorMessage = true;
                    response.ErrorMessageText = "Ürün birleştirme sonucunda sayım girişinde hata oluştu" +
                            "\nLütfen ürününüzün stok miktarını kontrol ediniz.";
                }

                response.IsTransactionSuccess = true;
            }
            catch (Exception exception)
            {
                response.IsTransactionSuccess = false;
                Log.Error("[ProductMergeTransaction]", exception);
            }
            return response;
        }

        /// <summary>
        /// Writes one log entry naming the surviving and old ids in the description, with target_id
        /// set to the old id. TransactionLogs is replaced on each call, so a second call leaves one
        /// entry, not two.
        /// </summary>
        protected override void GenerateLogObject()
        {
            string logString = "";

            if (LogItem == null)
                return;

            logString = "Ürün birleştirme yapılmıştır." + "Birleşitirilen UrunId:"+ LogItem.urun_id.ToString() + " Eski UrunId:" + LogItemEskiUrunId.ToString();

            TransactionLogs = new List<ralsarel_tbl_user_log>();
            ralsarel_tbl_user_log log = new ralsarel_tbl_user_log();

            log.aciklama = logString;
            log.log_date = System.DateTime.Now;
            log.log_time = System.DateTime.Now;
            log.operation_type = (int)ProjectEnums.LogIslemTipleri.UrunBirlestirme;
            log.obj_name = LogItem.urun_adi == null ? "" : LogItem.urun_adi;
            log.obj_price = LogItem.eczane_fiyat;
            log.target_id = LogItemEskiUrunId;
            log.transaction_name = nameof(ProductMergeTransaction);
            TransactionLogs.Add(log);
        }
    }
}
