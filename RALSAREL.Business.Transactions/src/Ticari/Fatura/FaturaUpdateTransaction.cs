/*
 * Updates an invoice in one of two ways, chosen by FaturaBilgi.islem_tipi, and then reloads its
 * lines for the response. For islem_tipi 1, one script runs in this order: it creates a temporary
 * QR table, runs the generated invoice and karekod update commands, deletes the QR codes whose
 * qr_hata_durum is not 0, and selects the table. The returned rows are then sorted into the
 * response lists by qr_hata_durum. Every other islem_tipi runs the generated alim iade update SQL,
 * and the QR rows it returns are split by karekod_durum. GenerateLogObject builds a single user
 * log entry from preLogFatura and TargetId.
 */
using RALSAREL.Common.Constants.Enums;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.CodeBuilders;
using RALSAREL.Common.Objects.Commercial.Bill;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.StaticData;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace RALSAREL.Business.Transactions.Ticari.Fatura
{
    public class FaturaUpdateTransaction : BaseBusinessTransaction
    {
        private const string ErrorMessage = "Faturaya ait karekodlardan satılan karekodlar faturadan kaldırılmıştır. Lütfen önce satış işlemini düzenleyiniz.";
        /// <summary>
        /// TargetId and preLogFatura are read only by GenerateLogObject, which writes no log while
        /// preLogFatura is null.
        /// </summary>
        private int TargetId;
        private RALSAREL.Common.Objects.DataBaseTypes.ralsarel_view_alis_fatura_log preLogFatura;
        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.Fatura;
            }
        }

        public override AuthenticationOperationType OperationType
        {
            get
            {
                return AuthenticationOperationType.Güncelleme;
            }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // The request is expected to be a FaturaUpdateRequest. Its FaturaBilgi selects the
            // branch and supplies the fatura_id used for the reload after the update.
            var request = RequestMessage as FaturaUpdateRequest;
            var response = new FaturaUpdateResponse();
            // This runs before any SQL is generated, so both branches build their commands from
            // the request after FaturaAktarimHelper.HataliQrKodlariTemizle has changed it.
            FaturaAktarimHelper.HataliQrKodlariTemizle(request);
            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(isReadCommandExecuter: true);
            try
            {
                // Starts as true. Only the qr_hata_durum 0 case below sets it to false.
                response.GuncellemeTamamlandi = true;
                //RALSAREL_TBL_FATURA falanları update etmek için kullanıyorum
                if (request.FaturaBilgi.islem_tipi == 1)
                {
                    foreach (var item in request.FaturaKalemler)
                    {
                        // Every line is marked as not iade_kalem before the SQL is generated, so
                        // the update commands see no line flagged that way in this branch.
                        item.KalemBilgi.iade_kalem = false;
                    }
                    var faturaQuery = CommandBuilderHelper.GenerateFaturaUpdateSql(request);
                    var karekodQuery = CommandBuilderHelper.GetKarekodZorunlulukUpdateCommand(request);
                    // Order matters. The temp table must exist before faturaQuery and karekodQuery
                    // run. ON COMMIT DROP keeps it only for this transaction. Rows with
                    // qr_hata_durum other than 0 are passed to fun_qr_code_delete as two arrays,
                    // qr_code_id and fatura_id, built by two subqueries with the same filter. The
                    // closing SELECT returns every row left in the table, deleted or not.
                    string query = @"DO $$ 
BEGIN
CREATE TEMP TABLE kaldirilamayan_qr_kodlar
(
	qr_code_id integer,
	qr_hata_durum integer,
	qr_kod_tipi integer,
	qr_kod_ek_bilgi integer,
	qr_kod_son_yer_id integer,
	fatura_id integer)
ON COMMIT DROP;
END $$;
" + faturaQuery + karekodQuery + @"do $$
BEGIN
PERFORM fun_qr_code_delete(array(SELECT qr_code_id FROM kaldirilamayan_qr_kodlar WHERE qr_hata_durum <> 0),array(SELECT fatura_id FROM kaldirilamayan_qr_kodlar WHERE qr_hata_durum <> 0));
END$$;
SELECT * FROM kaldirilamayan_qr_kodlar";
                    var result = commandExecuter.ExecuteReaderCommand(query, true);
                    // An empty result means no QR rows were reported, so the update counts as
                    // complete.
                    if (result.HasValue)
                    {
                        var qrList = MappingHelper.MapMultipleObject<kaldirilamayan_qr_kod>(result.FirstTable);

                        var karekodBilgiListesi = new List<GuncellemeKarekodBilgisi>();
                        var karekodKaldirListesi = new List<GuncellemeKarekodBilgisi>();
                        // Rows with qr_hata_durum 0 were not passed to fun_qr_code_delete. Each
                        // one is reported with qr_kod_son_yer_id as KayitAnahtarId and
                        // qr_kod_ek_bilgi as QrKodBulunduguYer, and any such row marks the update
                        // incomplete. Example: rows with states 0, 1 and 2 put one entry in
                        // UygunOlmayanQrKodlar and one in AlimIadeQrKodlar. The state 2 row
                        // appears in neither list, even though the script deleted it.
                        var uygunsuzQrKodlar = qrList.Where(ex => ex.qr_hata_durum == 0).ToList();
                        if (uygunsuzQrKodlar != null && uygunsuzQrKodlar.Count > 0)
                        {
                            foreach (var uygunsuzQr in uygunsuzQrKodlar)
                            {
                                karekodBilgiListesi.Add(new GuncellemeKarekodBilgisi()
                                {
                                    KayitAnahtarId = uygunsuzQr.qr_kod_son_yer_id,
                                    QrKodBulunduguYer = uygunsuzQr.qr_kod_ek_bilgi,
                                    QrKodId = uygunsuzQr.qr_code_id
                                });
                            }
                            response.GuncellemeTamamlandi = false;
                            response.GuncellemeHatasi = GuncellemeHataSebebi.UygunOlmayanKaldirilmisKarekod;
                        }
                        // Only qr_code_id is copied for state 1 rows.
                        var alimIadeQrKodlar = qrList.Where(ex => ex.qr_hata_durum == 1).ToList();
                        foreach (var alimQrKod in alimIadeQrKodlar)
                        {
                            karekodKaldirListesi.Add(new GuncellemeKarekodBilgisi()
                            {
                                QrKodId = alimQrKod.qr_code_id
                            });
                        }
                        response.AlimIadeQrKodlar = karekodKaldirListesi;
                        response.UygunOlmayanQrKodlar = karekodBilgiListesi;
                    }
                    else
                    {
                        response.GuncellemeTamamlandi = true;
                    }
                }
                else
                {
                    // Every islem_tipi other than 1 takes this path, which uses no temp table and
                    // no fun_qr_code_delete call.
                    var query = CommandBuilderHelper.GenerateAlimIadeFaturaUpdateSql(request);
                    var result = commandExecuter.ExecuteReaderCommand(query);
                    if (result.HasValue)
                    {
                        var uygulanmisQrKodlari = MappingHelper.MapMultipleObject<ralsarel_tbl_qr_kod>(result.FirstTable);
                        if (uygulanmisQrKodlari != null && uygulanmisQrKodlari.Count > 0)
                        {
                            // Rows with karekod_durum -1 go to AlimBildirimiYapilacakKarekodlar.
                            // All other rows go to AlimIadeBildirimiYapilacakKarekodlar.
                            var alimBildirimiOlmadanSilinmisKarekodlar = uygulanmisQrKodlari.Where(ex => ex.karekod_durum == -1).ToList();
                            var alimBildirimiYapilacakKarekodlar = uygulanmisQrKodlari.Where(ex => ex.karekod_durum != -1).ToList();
                            response.AlimIadeBildirimiYapilacakKarekodlar = alimBildirimiYapilacakKarekodlar;
                            response.AlimBildirimiYapilacakKarekodlar = alimBildirimiOlmadanSilinmisKarekodlar;
                        }
                    }
                    else
                    {
                        // An empty result whose error text contains FIDNF is turned into a fixed
                        // message and thrown. Other error text is thrown unchanged. An empty
                        // result with no error text falls through as a success.
                        if (!string.IsNullOrEmpty(result.ErrorMessage) && result.ErrorMessage.Contains("FIDNF"))
                        {
                            response.IsTransactionSuccess = false;
                            response.HasErrorMessage = true;
                            response.ErrorMessageText = "Silinmiş bir fatura için güncelleme gerçekleştirilemez.";
                            throw new Exception(response.ErrorMessageText);
                        }
                        else if (!string.IsNullOrEmpty(result.ErrorMessage))
                        {
                            throw new Exception(result.ErrorMessage);
                        }
                    }
                }

                // Success is set before the lines are reloaded. If the reload fails, FaturaListesi
                // stays unset but the result stays successful.
                response.IsTransactionSuccess = true;
                var faturaKalemSelectRequest = new FaturaKalemWithUrunRequest() { FaturaId = request.FaturaBilgi.fatura_id };
                var faturaKalemSelectResponse = new FaturaKalemWithUrunSelectTransaction().ExecuteTransaction(faturaKalemSelectRequest) as FaturaKalemWithUrunResponse;
                if (faturaKalemSelectResponse != null && faturaKalemSelectResponse.IsTransactionSuccess == true)
                {
                    // Builds a single-element array that pairs the freshly read lines with the
                    // FaturaBilgi from the request. A null FaturaKalemler gives null Kalemler
                    // through the ?. operator.
                    response.FaturaListesi = new RALSAREL.Common.BusinessMessages.Ticari.Fatura.FaturaInsertRequest[] {
                        new RALSAREL.Common.BusinessMessages.Ticari.Fatura.FaturaInsertRequest() {
                            Kalemler = faturaKalemSelectResponse.FaturaKalemler?.ToList(),
                            FaturaBilgi = request.FaturaBilgi
                        }
                    };
                }

                return response;
            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
                response.HasErrorMessage = true;
                // FIDNF anywhere in the message, whether thrown above or raised by the executer,
                // is replaced by the same fixed text.
                response.ErrorMessageText = ex.Message.Contains("FIDNF") ? "Silinmiş bir fatura için güncelleme gerçekleştirilemez." : ex.Message;
            }

            return response;
        }

        /// <summary>
        /// Aynı id de bir istek gelip gelmediğini kontrol eder.
        /// </summary>
        /// <param name="kalem"></param>
        /// <param name="exKalemArr"></param>
        /// <returns></returns>
        private FaturaKalemler GetExistKalem(FaturaKalemler kalem, FaturaKalemler[] exKalemArr)
        {
            // Linear scan that returns the first element with the same fatura_kalem_id. It returns
            // null for an empty array or when nothing matches.
            foreach (var exKalem in exKalemArr)
            {
                if (exKalem.KalemBilgi.fatura_kalem_id == kalem.KalemBilgi.fatura_kalem_id)
                {
                    return exKalem;
                }
            }
            return null;
        }

        #region FaturaLogModel Generate


        protected override void GenerateLogObject()
        {
            if (preLogFatura != null)
            {
                string queryType = "";

                // fatura_tipi 0, 2 and 1 each map to a label. Any other value leaves the label
                // empty, so the description starts with " No: ", for example " No: 123".
                if (preLogFatura.fatura_tipi == 0)
                {
                    queryType = "Fatura";
                }
                else if (preLogFatura.fatura_tipi == 2)
                {
                    queryType = "İrsaliye";
                }
                else if (preLogFatura.fatura_tipi == 1)
                {
                    queryType = "İrsaliyeli Fatura";
                }


                var aciklama = queryType + " No: " + preLogFatura.fatura_no;

                if (preLogFatura != null)
                {
                    aciklama = aciklama + " Eski Değer: " + ConvertHelper.DecimalToStr(preLogFatura.toplam_brut_fiyat);
                }



                // TransactionLogs is replaced with a new list that holds exactly this one entry.
                TransactionLogs = new List<ralsarel_tbl_user_log>();

                // log_date and log_time come from two separate DateTime.Now reads. obj_name
                // becomes empty when carikisaadi is null, and other is filled only when
                // efatura_aktarim is true.
                ralsarel_tbl_user_log faturaLog = new ralsarel_tbl_user_log()
                {
                    aciklama = aciklama,
                    log_date = DateTime.Now,
                    log_time = DateTime.Now,
                    operation_type = (int)ProjectEnums.LogIslemTipleri.AlisDuzenleme,
                    target_id = this.TargetId,
                    obj_name = preLogFatura.carikisaadi != null ? preLogFatura.carikisaadi : "",
                    other = preLogFatura.efatura_aktarim ? "E-Fatura aktarımı" : "",
                    obj_price = preLogFatura.toplam_brut_fiyat,
                    transaction_name = "FaturaUpdateTransaction"
                };
                TransactionLogs.Add(faturaLog);
            }
        }

        #endregion

        /// <summary>
        /// Aynı id de bir istek gelip gelmediğini kontrol eder.
        /// </summary>
        /// <param name="qrCode"></param>
        /// <param name="exQrCodeArr"></param>
        /// <returns></returns>
        private ralsarel_tbl_qr_kod GetExistQrCode(ralsarel_tbl_qr_kod qrCode, ralsarel_tbl_qr_kod[] exQrCodeArr)
        {
            // Same linear search as GetExistKalem, matched on qr_code_id. It returns the first
            // match or null.
            foreach (var exKalem in exQrCodeArr)
            {
                if (exKalem.qr_code_id == qrCode.qr_code_id)
                {
                    return exKalem;
                }
            }
            return null;
        }
    }
}
