/*
 * Reports a dispensed prescription to the FarmaInbox service and stores the outcome. It loads the
 * sale summary and bill lines, then reads the prescription view row and builds a
 * FarmaInboxReceteBilgi from it. The service reply is mapped to a user message and two flags. The
 * printable prescription text is then downloaded from the configured tevzi page. A notification
 * record is inserted through fun_farmainbox_bildirim_insert. Per-product rows are added through
 * fun_farmainbox_bildirim_kalem_insert only when the service accepted the prescription. Every
 * database call in one run uses a single command executer.
 */
using RALSAREL.Business.Transactions.Common.Product;
using RALSAREL.Business.Transactions.Ticari.Fatura;
using RALSAREL.Business.Transactions.Ticari.Satis;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.BusinessMessages.Provizyon;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.Commercial.Bill;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Common.Objects.Provizyon;
using RALSAREL.Common.StaticData;
using RALSAREL.Common.StaticData.Ayarlar;
using RALSAREL.Common.StaticData.CariSelect;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Entegration.FarmaInbox;
using System;
using System.Collections.Generic;
using System.Net;
using System.Reflection;

namespace RALSAREL.Business.Transactions.Provizyon.FarmaInbox
{
    public class ReceteFarmaInboxBildirTransaction : BaseBusinessTransaction
    {
        private static readonly CookieContainer Container = new CookieContainer();

        #region I/O
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            FarmaInboxBildirimYapRequest requestMessage = RequestMessage as FarmaInboxBildirimYapRequest;
            FarmaInboxBildirimYapResponse outResponse = new FarmaInboxBildirimYapResponse();

            // Returns before any database access, so no executer is created for a wrong request
            // type.
            if (requestMessage == null)
            {
                outResponse.IsTransactionSuccess = false;
                return outResponse;
            }

            // Stays false unless the month check below rejects the prescription.
            outResponse.AyFarkiVar = false;
            var reader = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                SatisReceteOzetBilgiRequest SOBR = new SatisReceteOzetBilgiRequest() { ReceteNumarasi = requestMessage.ReceteNumarasi };
                SatisReceteOzetBilgiResponse SORs = new SatisReceteOzetBilgiGetirTransaction().ExecuteTransaction(SOBR) as SatisReceteOzetBilgiResponse;
                // If the summary lookup fails, nothing else runs and IsTransactionSuccess is never
                // set to true.
                if (SORs.IsTransactionSuccess)
                {
                    SatisFaturaKalemGetByFaturaIdRequest SFKR = new SatisFaturaKalemGetByFaturaIdRequest() { SatisFaturaId = SORs.OzetBilgi.SatisFaturaId };
                    SatisFaturaKalemGetByFaturaIdResponse SFKRs = new SatisFaturaKalemSelectByFaturaIdTransaction().ExecuteTransaction(SFKR) as SatisFaturaKalemGetByFaturaIdResponse;
                    if (SFKRs.IsTransactionSuccess)
                    {
                        FarmaInboxReceteBilgi receteBilgi = new FarmaInboxReceteBilgi();
                        receteBilgi.IlacBilgisi = new List<IlacBilgi>();
                        receteBilgi.Recete = new FarmaInboxRecete();

                        ParameterBag paremeterRecete = new ParameterBag();

                        paremeterRecete.AddNewParameter("_islem_no", requestMessage.ReceteNumarasi);

                        var resultRecete = reader.ExecuteSpReader("fun_farmainbox_recete_bilgi_select", paremeterRecete);

                        if (resultRecete.HasValue)
                        {
                            // Only the first row of the view result is used.
                            ralsarel_view_farmainbox_bilgi receteData = MappingHelper.MapSingleObject<ralsarel_view_farmainbox_bilgi>(resultRecete.FirstTable.Rows[0]);

                            // Compares only the month numbers of the prescription date and the
                            // dispensing date. For example, a prescription from month 3 dispensed
                            // in month 4 returns here with AyFarkiVar true and no service call.
                            // IsTransactionSuccess is not set on this path.
                            if (receteData.recetetarihi.Month != receteData.ilac_alim_tarihi.Month)
                            {
                                outResponse.IslemMesaj = "Reçete tarihi bu aya ait değildir!";
                                outResponse.BildirimBasarili = false;
                                outResponse.AyFarkiVar = true;
                                Log.Error("[ReceteFarmaInboxBildirTransaction] Reçete tarihi bu aya ait değildir");
                                return outResponse;
                            }
                            else
                            {
                                receteBilgi.ProvizyonNo = requestMessage.ReceteNumarasi;
                                receteBilgi.ReceteTarihi = receteData.recetetarihi;
                                receteBilgi.ReceteTipi = requestMessage.TevziTipi;
                                receteBilgi.ReceteTutar = receteData.toplam_tutar;
                                receteBilgi.Recete.DoktorAdi = receteData.doktoradi;
                                receteBilgi.Recete.DoktorSicil = receteData.doktor_diploma_no;
                                receteBilgi.Recete.HastaAdi = receteData.hastaadi;
                                // A TCKN sent in the request takes precedence over the patient id
                                // stored in the view.
                                receteBilgi.Recete.HastaTC = string.IsNullOrEmpty(requestMessage.TCKN) ? receteData.hastatc : requestMessage.TCKN;
                                receteBilgi.Recete.ProvizyonTarihi = receteData.ilac_alim_tarihi.ToString("yyyy-MM-dd");
                                receteBilgi.Recete.TesisAdi = receteData.hastaneadi;
                                receteBilgi.Recete.TesisNo = receteData.hastaneno;
                                // This total and ReceteTutar come from the view, but the product
                                // loop below may replace both.
                                receteBilgi.Recete.Toplam = ConvertHelper.DecimalToStr(receteData.toplam_tutar);

                                // index numbers the generated barcodes, and ilacTutari sums the
                                // prices of the lines for product id 10000000.
                                var index = 0;
                                var ilacTutari = 0.0m;
                                foreach (SatisFaturaKalemler kalem in SFKRs.SatisFaturaKalemler)
                                {
                                    // Lines with majistral_icerik true are left out of the drug
                                    // list entirely.
                                    if (kalem.SatisKalemBilgi.majistral_icerik == false)
                                    {
                                        ralsarel_view_mustahzar_static_data urun = UrunlerSelector.UrunById(kalem.SatisKalemBilgi.urun_id);
                                        // Lines whose product cannot be found in UrunlerSelector
                                        // are dropped silently.
                                        if (urun != null)
                                        {
                                            if (urun.urun_id == 10000000)
                                            {
                                                // Each line for this product id gets a generated
                                                // barcode made from the fixed prefix plus a running
                                                // index. The first such line gets prefix + "0", the
                                                // second prefix + "1", and so on.
                                                receteBilgi.IlacBilgisi.Add(new IlacBilgi()
                                                {
                                                    Adet = kalem.SatisKalemBilgi.verilen_adet,
                                                    Barkod = "550000000000" + index.ToString()
                                                });
                                                index++;
                                                ilacTutari += kalem.SatisKalemBilgi.secilmis_satis_fiyati;
                                            }
                                            else if (kalem.SatisKalemBilgi.majistral_icerik == false)
                                                receteBilgi.IlacBilgisi.Add(new IlacBilgi()
                                                {
                                                    Adet = kalem.SatisKalemBilgi.verilen_adet,
                                                    Barkod = urun.urun_barkod.TrimStart('0')
                                                });
                                        }
                                    }
                                }
                                // When any lines for product id 10000000 were seen, their summed
                                // selling prices replace both totals. For example, lines priced
                                // 10.50 and 4.25 send 14.75 instead of the view's toplam_tutar.
                                if(ilacTutari > 0m)
                                {
                                    receteBilgi.ReceteTutar = ilacTutari;
                                    receteBilgi.Recete.Toplam = ConvertHelper.DecimalToStr(ilacTutari);
                                }
                                // The service receives the pharmacy's Medula user name and its
                                // FarmaInbox password from EczaneAyarlari.
                                FarmaInboxBildirimSonuc response = FarmaIServiceOperations.ReceteTevziBildir(EczaneAyarlari.Ayarlar.medula_kullanici_adi, EczaneAyarlari.Ayarlar.farmainbox_sifre, receteBilgi);
                                outResponse.BildirimBasarili = response.IslemTamamlandi;
                                // The raw service message is copied first; the switch below
                                // compares it and may replace it with a display text.
                                outResponse.IslemMesaj = response.IslemSonuc;
                                outResponse.ReceteId = response.ReceteId;
                                outResponse.ReceteTutar = response.ReceteTutar;

                                bool mesajDurumu = false;
                                bool bildirimBasarili = false;
                                // The raw text must match a constant exactly. OK sets both flags.
                                // The already-entered message sets only mesajDurumu, so the record
                                // is marked as notified but no product rows are written. The turn
                                // message forces BildirimBasarili false. Any other text passes
                                // through unchanged with both flags false, and BildirimBasarili
                                // keeps the service's own value.
                                switch (outResponse.IslemMesaj)
                                {
                                    case OKMesaj:
                                        outResponse.IslemMesaj = "Reçete Bildirimi Başarılı";
                                        mesajDurumu = true;
                                        bildirimBasarili = true;
                                        break;
                                    case MevcutMesaj:
                                        outResponse.IslemMesaj = "Reçete Daha Önce Bildirilmiş";
                                        mesajDurumu = true;
                                        break;
                                    case SiraMesaj:
                                        outResponse.IslemMesaj = SiraMesaj;
                                        mesajDurumu = false;
                                        outResponse.BildirimBasarili = false;
                                        break;
                                }

                                // The base comes from the FarmaInboxTevziLinki app setting, or a
                                // built-in default when the setting is missing. The page name is
                                // appended directly, so a configured value needs its trailing
                                // slash.
                                string linkReceteData = $"{System.Configuration.ConfigurationManager.AppSettings["FarmaInboxTevziLinki"] ?? "http://tevzi2.teb.org.tr/"}recete_yaz.php?rid={response.ReceteId}&roda={EczaneAyarlari.Ayarlar.oda_no}";
                                string receteBilgisi;
                                // A download failure does not stop the run: the error is logged
                                // and a fixed placeholder text is stored as the prescription text.
                                try
                                {
                                    using (var w = new WebClient())
                                    {
                                        receteBilgisi = w.DownloadString(linkReceteData);
                                        receteBilgisi = receteBilgisi.Trim();
                                    }
                                }
                                catch (Exception exception)
                                {
                                    Log.Error($"[ReceteFarmaInboxBildirTransaction] {linkReceteData} linkine ulaşımda hata oluştu. Reçete bilgisi alınmadı. Hata mesajı:", exception);
                                    receteBilgisi = "Reçete bilgisi alınamadı. Hata oluştu.";
                                }

                                // The notification record is written after every service call,
                                // whatever the reply was. mesajDurumu is stored as its success
                                // flag.
                                ParameterBag paremeterResult = new ParameterBag();

                                paremeterResult.AddNewParameter("_recete_numarasi", requestMessage.ReceteNumarasi);
                                paremeterResult.AddNewParameter("_satis_fatura_id", SORs.OzetBilgi.SatisFaturaId);
                                paremeterResult.AddNewParameter("_bildirim_basarili", mesajDurumu);
                                paremeterResult.AddNewParameter("_bildirim_tarihi", DateTime.Now);
                                paremeterResult.AddNewParameter("_bildirim_tutar", response.ReceteTutar);
                                paremeterResult.AddNewParameter("_bildirim_id", response.ReceteId);
                                paremeterResult.AddNewParameter("_bildirim_tipi", requestMessage.TevziTipi);
                                paremeterResult.AddNewParameter("_recete_bilgisi", receteBilgisi);

                                var resultFarmaInboxBildirimResult = reader.ExecuteSpReader("fun_farmainbox_bildirim_insert", paremeterResult);

                                // Product rows are written only after an OK reply that returned a
                                // non-empty drug list and an insert that returned rows.
                                if (bildirimBasarili && response.ilacBilgi != null && response.ilacBilgi.Count > 0 && resultFarmaInboxBildirimResult.HasValue)
                                {
                                    int bildirimID;
                                    // The new notification id is read from the first cell of the
                                    // first row. If it does not parse, bildirimID stays 0.
                                    int.TryParse(resultFarmaInboxBildirimResult.FirstTable.Rows[0][0].ToString(), out bildirimID);
                                    foreach (var item in response.ilacBilgi)
                                    {
                                        var urunRequest = new GetUrunByBarcodeRequest { Barcode = item.barkod };
                                        // Each returned barcode is looked up again; barcodes with
                                        // no matching product are skipped without a row.
                                        var urunResponse = new Common.GetUrunByBarcodeTransaction().ExecuteTransaction(urunRequest) as GetUrunByBarcodeResponse;
                                        if (urunResponse.SelectedUrun != null)
                                        {
                                            ParameterBag param = new ParameterBag();

                                            param.AddNewParameter("_farmainbox_bildirim_id", bildirimID);
                                            param.AddNewParameter("_urun_id ", urunResponse.SelectedUrun.urun_id);
                                            param.AddNewParameter("_urun_adet", item.adet);
                                            param.AddNewParameter("_urun_barkod", item.barkod);

                                            // The service sends the price as a string, converted
                                            // here with StrToDecimal before it is stored as the
                                            // line amount.
                                            decimal fiyat = item.fiyat.StrToDecimal();
                                            param.AddNewParameter("_bildirim_tutar", fiyat);

                                            reader.ExecuteSpNonReader("fun_farmainbox_bildirim_kalem_insert", param);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Reached whenever the summary lookup succeeded, even if the bill lines or the
                    // view returned nothing and no notification was sent.
                    outResponse.IsTransactionSuccess = true;
                }

            }
            catch (Exception e)
            {
                // Null casts of sub-transaction responses, service errors and database errors all
                // end up here.
                outResponse.IsTransactionSuccess = false;
                Log.Error("[ReceteFarmaInboxBildirTransaction] FarmaInbox'a bildirirken hata oluştu. Hata mesajı:", e);
            }
            return outResponse;
        }
        #endregion

        private static readonly RalsarelLogger Log = RalsarelLogger.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// These three texts are matched exactly against the service's IslemSonuc. Any difference
        /// in case, spelling or punctuation sends a reply to the switch's pass-through path.
        /// </summary>
        private const string SiraMesaj = "Sıra sizde değil.";
        private const string OKMesaj = "OK";
        private const string MevcutMesaj = "Recete daha once girilmistir. Bu nedenle kayit islemi gerceklestirilememektedir.";
    }
}
