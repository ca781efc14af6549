/*
 * Converts an electronic prescription request into a prescribed-sale insert request and returns
 * that request rather than executing it. ExecuteTransaction resolves each returned drug's barcode
 * to a product id and builds one sale line per drug. It also finds or creates the patient and
 * doctor and registers each line's QR codes. It then passes the assembled object to KalemDuzenle,
 * which recomputes line amounts from product master data and fills the invoice totals. Barcode
 * resolution first reads a per-thread cache that ExecuteTransaction loads with one list query,
 * then falls back to a product search per barcode. Unmatched barcodes come back as placeholder
 * products with negative ids, and any exception during conversion gives a null response.
 */
#region USING

using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.Mustahzar;
using System;
using System.Collections.Generic;
using System.Linq;

#endregion USING

namespace RALSAREL.Business.Transactions.ECP
{
    public class ConvertECPToSatisTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Reassigned at every ExecuteTransaction call, so each conversion works with executers
        /// built for that call rather than ones from an earlier call on the same instance.
        /// </summary>
        private RALSAREL.Data.DBExecuter.Interfaces.ICommandExecuter _iExecuter;

        /// <summary>
        /// Prescription-type code that KalemDuzenle never copies onto the recete or invoice; only
        /// other types found in ReceteTipleri replace recete_turu.
        /// </summary>
        private const string BeyazReceteCode = "A";

        /// <summary>
        /// Shared by the patient lookup and insert, doctor lookup, update and insert, and the QR
        /// lookup and insert. All of these run inside one ExecuteTransaction call.
        /// </summary>
        private RALSAREL.Data.DBExecuter.Interfaces.ICommandExecuter iExecuter;

        // PERFORMANS İÇİN
        [ThreadStatic]
        private static List<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_ek_barkod> _barkodBilgiler;

        /// <summary>
        /// The logger is bound to the declaring type through reflection, so its entries carry this
        /// class's type without a hard-coded name.
        /// </summary>
        private static readonly RALSAREL.Common.Objects.Logs.RalsarelLogger log = RALSAREL.Common.Objects.Logs.RalsarelLogger.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Resolves a barcode to a product id, returning -1 when the barcode is empty or made only
        /// of zeros or when no product matches. The barcode is padded to 14 characters first, so
        /// the cache and the product search both see the padded form. The per-thread cache filled
        /// by ExecuteTransaction is checked before the slower UrunByBarkod search.
        /// </summary>
        private static int GetUrunIdFromBarkod(string urunBarkod)
        {
            int result = -1;

            // Empty or null barcodes stop here, before padding, so onDorteTamamla never receives
            // null from this method.
            if (string.IsNullOrEmpty(urunBarkod) || urunBarkod == "")
            {
                return result;
            }

            // Padding makes short and full-length forms of the same barcode compare equal. For
            // example, a 13-digit barcode gets one leading zero.
            urunBarkod = onDorteTamamla(urunBarkod);

            // Comparing against the padded "0" rejects any barcode consisting only of zeros,
            // whatever its original length.
            if (urunBarkod == onDorteTamamla("0"))
            {
                return result;
            }

            // PERFORMANS İÇİN
            var ekBarkod = _barkodBilgiler?.Where(ex => urunBarkod.Contains(ex.urun_barkod) || ex.urun_barkod == urunBarkod).FirstOrDefault();

            // A cached barcode matches when it equals the padded value or appears anywhere inside
            // it, so when several cached entries qualify the first one in list order wins. If the
            // cache was never loaded on this thread, the null-conditional skips the lookup and
            // result stays -1.
            if (ekBarkod != null)
            {
                result = ekBarkod.urun_id;
            }

            // Only when the cache gave no match does the method query the product search. It asks
            // for the urun_id column alone and for all rows.
            if (result == -1)
            {
                var mustahzarSearchValue = urunBarkod;

                var mustahzarDetay = new RALSAREL.Common.StaticData.CariSelect.Objects.MustahzarAramaDetay();
                mustahzarDetay.SutunListesi = new List<string>() { "urun_id" };
                mustahzarDetay.TumunuGetir = true;

                // The search takes the padded barcode. The 0 and false arguments are passed as
                // they stand.
                var mustahzarlar = RALSAREL.Common.StaticData.CariSelect.UrunlerSelector.UrunByBarkod(mustahzarSearchValue, 0, mustahzarDetay, false);

                // Both the reported total and the product array must be non-empty. The first
                // product of the list supplies the id.
                if (mustahzarlar != null && mustahzarlar.ToplamAdet > 0)
                {
                    var urunler = mustahzarlar.UrunListe;
                    if (urunler != null && urunler.Length > 0)
                    {
                        result = urunler[0].urun_id;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Left-pads a value with zeros to 14 characters. "869" becomes eleven zeros followed by
        /// "869". A value of 14 or more characters comes back unchanged, because the loop bound 14
        /// - Length is then zero or negative.
        /// </summary>
        private static string onDorteTamamla(string value)
        {
            var barkod = "";
            if (value != null)
            {
                // The bound is computed from the original length, so the loop adds exactly 14 -
                // Length zeros.
                for (int i = 0; i < (14 - value.Length); i++)
                {
                    barkod += "0";
                }
            }

            return barkod + value;
        }

        /// <summary>
        /// Builds the sale request in a fixed order. It preloads the barcode cache, fills the
        /// header fields and patient name, builds one line per drug, finds or creates the patient,
        /// then finds and updates or creates the doctor. After that it registers QR codes, sets the
        /// recete totals and calls KalemDuzenle, then fills the list row and the patient's debit.
        /// Later steps read values that earlier steps wrote, such as hastaId and the invoice
        /// totals.
        /// </summary>
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as RALSAREL.Common.BusinessMessages.ECP.ECPReceteRequest;
            var response = new RALSAREL.Common.BusinessMessages.ECP.ECPReceteResponse();

            var rawRecete = request.Recete;
            // A non-positive action id returns null before any executer is created or any query
            // runs.
            if (rawRecete._ActionID <= 0)
            {
                return null;
            }

            // Two executers are built. iExecuter is passed to patient select and insert, doctor
            // and QR work; _iExecuter runs the barcode query and the patient update.
            iExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            // Tablolar
            var satisFatura = new RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_satis_fatura();
            var satisRecete = new RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_satis_recete();
            var cariHasta = new RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_cari_hasta();
            var cariDoktor = new RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_cari_doktor();
            var cariKurum = new RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_cari_kurum();
            var cariHareket = new RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_cari_hareket_v2();

            // Holds everything returned to the caller: the sale request, the list row and the
            // unmatched products.
            var receteObj = new RALSAREL.Common.BusinessMessages.ECP.ECPGetReceteResponseObj();

            _iExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                // Collects each distinct barcode once, in first-seen order, so the cache query
                // receives no duplicates.
                var barkoder = new List<string>();

                if (rawRecete != null)
                {
                    // PERFORMANS İÇİN
                    foreach (var drug in rawRecete.returnDrugs)
                    {
                        // List.Contains is a linear scan, so deduplication costs grow with the
                        // square of the drug count. That is negligible for prescription-sized
                        // lists.
                        if (!barkoder.Contains(drug._Barcode))
                        {
                            barkoder.Add(drug._Barcode);
                        }
                    }
                }

                // PERFORMANS İLE İLGİLİ
                var pb = new RALSAREL.Data.DBExecuter.DBHelpers.ParameterBag();
                // Null and empty barcodes are dropped so that only real values go into the list
                // parameter.
                barkoder = barkoder.Where(ex => !string.IsNullOrEmpty(ex)).ToList();
                pb.AddNewParameter("_barkod", barkoder.ToList(), false);
                // One stored-function call returns extra-barcode rows for the whole prescription,
                // replacing one product search per drug in GetUrunIdFromBarkod.
                var rb = _iExecuter.ExecuteSpReader("fun_ek_barkod_select_bylist", pb);
                // When the query returns no value, the thread-static cache keeps whatever an
                // earlier conversion on this thread stored.
                if (rb.HasValue)
                {
                    _barkodBilgiler = RALSAREL.Common.Helpers.MappingHelper.MapMultipleObject<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_ek_barkod>(rb.FirstTable);
                }

                satisFatura.receteli = true;
                // The sale date, the operation date and the drug-received date all come from
                // _DrugGivenDate. KalemDuzenle later uses the sale date to pick the price record.
                satisFatura.satis_tarih = RALSAREL.Common.Helpers.ConvertHelper.StringToDate(rawRecete._DrugGivenDate);

                satisRecete.islem_tarihi = RALSAREL.Common.Helpers.ConvertHelper.StringToDate(rawRecete._DrugGivenDate);
                satisRecete.recete_tarihi = RALSAREL.Common.Helpers.ConvertHelper.StringToDate(rawRecete._PrescriptionDate);
                satisRecete.ilac_alim_tarihi = RALSAREL.Common.Helpers.ConvertHelper.StringToDate(rawRecete._DrugGivenDate);
                // The action id becomes the transaction number. ParseQr uses it in its log and the
                // list row shows it.
                satisRecete.islem_no = rawRecete._ActionID.ToString();
                satisRecete.protokol_no = rawRecete._ProtocolNO;
                satisRecete.ilac_katilim_payi_elden = true;

                try
                {
                    // The last space-separated token becomes the surname and the earlier tokens,
                    // trimmed and joined by single spaces, become the first name. "Ali Veli
                    // Yilmaz" gives adi "Ali Veli" and soyadi "Yilmaz". Failures here are logged
                    // and conversion continues.
                    string[] adSoyad = rawRecete._PatientName.Split(' ');
                    if (adSoyad != null && adSoyad.Length > 0)
                    {
                        cariHasta.soyadi = adSoyad[adSoyad.Length - 1].Trim();
                        for (int i = 0; i < adSoyad.Length - 1; i++)
                        {
                            // A trailing space is appended after each token and removed once by
                            // the Trim that follows the loop.
                            cariHasta.adi = cariHasta.adi + adSoyad[i].Trim() + " ";
                        }
                        cariHasta.adi = cariHasta.adi.Trim();
                    }
                }
                catch (Exception ex)
                {
                    // Swallowing the error keeps a malformed name from aborting the whole
                    // conversion; the patient is then built without the parsed name.
                    log.Error("[ConvertECPToSatisTransaction] hastaParse hata oluştu.", ex);
                }

                // An empty site id gives institution id 0. Otherwise KurumEsleme maps the site id
                // to the institution used for the patient link and the recete.
                int sigortaKurumId = string.IsNullOrEmpty(rawRecete._SiteID) ? 0 : RALSAREL.Common.StaticData.Tipler.KurumEsleme[rawRecete._SiteID];
                // Ids of two characters or fewer are ignored. Longer ones go either to the tckn
                // field or to an institution registry slot.
                if (!string.IsNullOrEmpty(rawRecete._TCID) && rawRecete._TCID.Length > 2)
                {
                    // A value that passes CheckTckn is stored as the patient's tckn. The special
                    // code is built from PatientNo.
                    if (CheckTckn(rawRecete._TCID))
                    {
                        cariHasta.tckn = rawRecete._TCID.ToUpper();
                        cariHasta.ozel_kod_1 = "ECP" + rawRecete._PatientNo.ToString();
                    }
                    else
                    {
                        // A value that fails the check is stored as the registry number of the
                        // first slot, in the order kurum1, kurum2, kurum3, whose institution
                        // equals sigortaKurumId.
                        if (cariHasta.kurum1 == sigortaKurumId)
                        {
                            cariHasta.kurum_1_sicil_no = rawRecete._TCID;
                        }
                        else if (cariHasta.kurum2 == sigortaKurumId)
                        {
                            cariHasta.kurum_2_sicil_no = rawRecete._TCID;
                        }
                        else if (cariHasta.kurum3 == sigortaKurumId)
                        {
                            cariHasta.kurum_3_sicil_no = rawRecete._TCID;
                        }
                    }
                }

                // Only the diploma registry number is set on the doctor object. The later lookup,
                // update and insert all use this object.
                cariDoktor.doktor_diploma_tescil_no = rawRecete._DrNo;

                // The site id is kept as the institution code so the list row can look up the
                // institution name.
                cariKurum.kurumkodu = rawRecete._SiteID;
                satisRecete.kurum_id = sigortaKurumId;

                // Step 2 maps to operation type 5. Every other step value maps to 4.
                if (rawRecete._CurrentStep == 2)
                {
                    satisFatura.islem_tipi = 5;
                }
                else
                {
                    satisFatura.islem_tipi = 4;
                }

                // The insert request is created here so that the lines and flags below have an
                // object to attach to.
                receteObj.SatisRequest = new RALSAREL.Common.BusinessMessages.Ticari.Fatura.SatisFaturaInsertRequest();

                //Gelen Gelen Receteler için kasa ekranı gösterim durumuna göre cari hareket kayıtları girilir
                receteObj.SatisRequest.HastaCariHareketKaydet = RALSAREL.Common.StaticData.Ayarlar.EczaneAyarlari.ReceteliSatisKasaEkraniGosterimAyarla(true);

                // One entry is added per returned drug, in input order, including drugs whose
                // barcode matched no product.
                receteObj.SatisRequest.SatisKalemler = new List<RALSAREL.Common.Objects.Commercial.Bill.SatisFaturaKalemler>();

                // Placeholder products for unmatched barcodes. They are returned to the caller as
                // NotMatchedProducts.
                var urunler = new List<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_mustahzar_temel>();
                // Decremented before each use, so unmatched lines get ids -1, -2, -3 and so on.
                // Two lines with the same unknown barcode therefore get separate placeholder ids.
                var negativeKey = 0;

                // These three running sums accumulate across all lines. They later set the recete
                // and invoice share fields and the list row.
                decimal kurumKatkiPayi = 0m;
                decimal hastaKatkiPayi = 0m;
                decimal eczaneIskonto = 0m;

                // Distinct positive product ids, gathered for one bulk name lookup. Because the
                // cache is already loaded, these calls mostly hit it rather than the product
                // search.
                var yenilextls = rawRecete.returnDrugs.Select(ex => GetUrunIdFromBarkod(ex._Barcode)).Distinct().Where(ex => ex > 0).ToList();

                int aktifSubeId = 0;
                // Only the id and name columns are requested, since the loop below needs nothing
                // else from this lookup.
                RALSAREL.Common.StaticData.CariSelect.Objects.MustahzarAramaDetay detaylar = new RALSAREL.Common.StaticData.CariSelect.Objects.MustahzarAramaDetay()
                {
                    SutunListesi = new List<string>() { "urun_id", "urun_adi" }
                };

                var mustahzarlar = RALSAREL.Common.StaticData.CariSelect.UrunlerSelector.UrunByIdListe(yenilextls, aktifSubeId,
                    detaylar)?.UrunListe;

                // Builds one sale line per returned drug. A known product gets its name from the
                // bulk lookup; an unknown barcode gets a negative-id placeholder product.
                foreach (var itemDrug in rawRecete.returnDrugs)
                {
                    var satisKalem = new RALSAREL.Common.Objects.Commercial.Bill.SatisFaturaKalemler();
                    var satisKalemDetay = new RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_satis_fatura_kalem();
                    var newMustahzar = new RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_mustahzar_temel();

                    string barkod = "";

                    // The same three values are also stored on the line below. The sums feed the
                    // recete and invoice totals.
                    kurumKatkiPayi += ConvertHelper.StrToDecimal(itemDrug._FoundationCost);
                    hastaKatkiPayi += ConvertHelper.StrToDecimal(itemDrug._PatientCost);
                    eczaneIskonto += ConvertHelper.StrToDecimal(itemDrug._Discount);
                    barkod = itemDrug._Barcode;

                    satisKalemDetay.urun_id = GetUrunIdFromBarkod(barkod);

                    // An unresolved barcode becomes a placeholder carrying the barcode and the
                    // _Material text as its name. The line refers to it through the shared
                    // negative id.
                    if (satisKalemDetay.urun_id == -1)
                    {
                        negativeKey--;
                        satisKalemDetay.urun_id = negativeKey;
                        newMustahzar.urun_id = negativeKey;
                        newMustahzar.urun_barkod = barkod;
                        newMustahzar.urun_adi = itemDrug._Material;
                    }
                    else
                    {
                        // The name comes from the bulk lookup result. When the lookup did not
                        // return the id, UrunAdi stays unset.
                        var svm = mustahzarlar.FirstOrDefault(ex => ex.urun_id == satisKalemDetay.urun_id);
                        if (svm != null)
                        {
                            satisKalem.UrunAdi = svm.urun_adi;
                        }
                    }
                    // Dose count and period type are fixed at 1. The dose amount and period unit
                    // come from _Dose1 and _Dose2.
                    satisKalemDetay.doz = 1;
                    satisKalemDetay.doz_miktar = ConvertHelper.StrToDecimal(itemDrug._Dose1);
                    satisKalemDetay.periyot_tip = 1;
                    satisKalemDetay.periyot_birim = ConvertHelper.StringToInt(itemDrug._Dose2);
                    satisKalemDetay.verilebilecegi_tarih = RALSAREL.Common.Helpers.ConvertHelper.StringToDate(itemDrug._EndDate);
                    satisKalemDetay.ilac_bitis_tarihi = RALSAREL.Common.Helpers.ConvertHelper.StringToDate(itemDrug._EndDate);
                    // Given and written quantities are both taken from _Amount, so the two always
                    // match on converted lines.
                    satisKalemDetay.verilen_adet = RALSAREL.Common.Helpers.ConvertHelper.StringToInt(itemDrug._Amount);
                    satisKalemDetay.yazilan_adet = RALSAREL.Common.Helpers.ConvertHelper.StringToInt(itemDrug._Amount);
                    satisKalemDetay.kurum_payi_tutar = RALSAREL.Common.Helpers.ConvertHelper.StrToDecimal(itemDrug._FoundationCost);
                    satisKalemDetay.hasta_payi_tutar = RALSAREL.Common.Helpers.ConvertHelper.StrToDecimal(itemDrug._PatientCost);
                    satisKalemDetay.satir_iskontosu_tutar = RALSAREL.Common.Helpers.ConvertHelper.StrToDecimal(itemDrug._Discount);
                    // The unit price rebuilds the full line value from its three parts. For 30
                    // institution, 10 patient and 5 discount over 3 units it is 45 / 3 = 15. An
                    // amount of zero makes this division throw, and the outer catch then returns
                    // null.
                    satisKalemDetay.secilmis_satis_fiyati = (satisKalemDetay.kurum_payi_tutar + satisKalemDetay.hasta_payi_tutar + satisKalemDetay.satir_iskontosu_tutar) / satisKalemDetay.verilen_adet;
                    satisKalemDetay.brut_birim_tutar = satisKalemDetay.secilmis_satis_fiyati;

                    // The placeholder's pharmacy price starts as the unit price and is recomputed
                    // below when the line has a barcode.
                    newMustahzar.eczane_fiyat = satisKalemDetay.brut_birim_tutar;

                    decimal paySum = satisKalemDetay.kurum_payi_tutar + satisKalemDetay.hasta_payi_tutar;
                    // When both shares are zero the ratios are not computed, which avoids a
                    // division by zero. Institution 30 and patient 10 give ratios 0.75 and 0.25.
                    // KalemDuzenle later replaces these with percentages for lines whose product
                    // it finds.
                    if (paySum != 0m)
                    {
                        satisKalemDetay.kurum_payi_oran = (satisKalemDetay.kurum_payi_tutar / paySum);
                        satisKalemDetay.hasta_payi_oran = (satisKalemDetay.hasta_payi_tutar / paySum);
                    }

                    // Only lines with a barcode set the placeholder prices, add the placeholder to
                    // the unmatched list and get the QR id list that the QR pass fills.
                    if (!string.IsNullOrEmpty(barkod))
                    {
                        // The public price and the pharmacy price both equal the unit price plus
                        // the per-unit share of toplam_fark.
                        newMustahzar.kamu_fiyat = satisKalemDetay.secilmis_satis_fiyati + (satisKalemDetay.toplam_fark) / (decimal)satisKalemDetay.verilen_adet;
                        newMustahzar.eczane_fiyat = satisKalemDetay.secilmis_satis_fiyati + (satisKalemDetay.toplam_fark) / (decimal)satisKalemDetay.verilen_adet;
                        // Only placeholder products are reported as unmatched; resolved products
                        // are already known.
                        if (newMustahzar.urun_id < 0)
                        {
                            urunler.Add(newMustahzar);
                        }
                        satisKalem.QrCodeIdList = new List<int>();
                    }

                    // The transaction number is passed only for logging. The product id, negative
                    // for placeholders, is stamped on every parsed code.
                    satisKalem.QrCodeList = ParseQr(itemDrug._DataMatrix, satisRecete.islem_no, satisKalemDetay.urun_id);

                    satisKalem.SatisKalemBilgi = satisKalemDetay;

                    receteObj.SatisRequest.SatisKalemler.Add(satisKalem);
                }

                satisRecete.hasta_katilim_payi = hastaKatkiPayi;
                satisFatura.kurum_payi = kurumKatkiPayi;

                satisFatura.hasta_payi = hastaKatkiPayi;

                satisRecete.ecz_indirim_tutari = eczaneIskonto;

                int hastaId = 0;
                // The patient is located in up to two ways. The first is this lookup, which shares
                // the common executer and the caller's header.
                RALSAREL.Common.BusinessMessages.Current.PatientBtTCKNRequest hastaTCRequ = new RALSAREL.Common.BusinessMessages.Current.PatientBtTCKNRequest()
                {
                    Header = request.Header,
                    tckn = null

                };
                hastaTCRequ.OpenCommandExecuter = iExecuter;

                var hastaTCRespObj = new RALSAREL.Business.Transactions.Commercial.Current.Patient.PatientCurrentSelectByTCKNTransaction().ExecuteTransaction(hastaTCRequ);
                var hastaTCResponsu = hastaTCRespObj as RALSAREL.Common.BusinessMessages.Current.PatientBtTCKNResponse;

                //ECP nin TCID parametresi Spo da ne geliyorsa geliyor
                if (hastaTCResponsu.IsTransactionSuccess && hastaTCResponsu.hasta_bilgi.id != 0)
                {
                    hastaId = hastaTCResponsu.hasta_bilgi.id;
                }
                else if (!rawRecete._TCID.Equals("SCL"))
                {
                    // A second lookup by institution and PatientNo runs only when the first found
                    // no patient and the id is not "SCL". Its response replaces the first.
                    var hastaNoSigRequ = new RALSAREL.Business.Transactions.Commercial.Current.Patient.PatientCurrentSelectByKurumAndSicilTransaction();
                    var hastaNoSigRequest = new RALSAREL.Common.BusinessMessages.Current.PatientByKurumAndSicilRequest();

                    hastaNoSigRequest.kurumId = sigortaKurumId;
                    hastaNoSigRequest.sicilNo = rawRecete._PatientNo.ToString();

                    var hastaNoSigRespObj = hastaNoSigRequ.ExecuteTransaction(hastaNoSigRequest);
                    hastaTCResponsu = hastaNoSigRespObj as RALSAREL.Common.BusinessMessages.Current.PatientBtTCKNResponse;
                }

                // A found patient is updated and an unfound one is inserted. Either way hastaId
                // ends up holding the patient's id, or 0 when the insert returns nothing.
                if (hastaTCResponsu.IsTransactionSuccess && hastaTCResponsu.hasta_bilgi.id != 0)
                {
                    //Hasta kurum olarak update edilmesi gerekiyor
                    hastaId = hastaTCResponsu.hasta_bilgi.id;

                    // True when one of the patient's three institution slots already holds this
                    // prescription's institution.
                    var kurumluMuyuz = false;

                    if (hastaTCResponsu.hasta_bilgi.kurum1 == sigortaKurumId)
                        kurumluMuyuz = true;
                    else if (hastaTCResponsu.hasta_bilgi.kurum2 == sigortaKurumId)
                        kurumluMuyuz = true;
                    else if (hastaTCResponsu.hasta_bilgi.kurum3 == sigortaKurumId)
                        kurumluMuyuz = true;

                    // The institution goes into the first slot whose value is 0 or -1. When none
                    // is free, slot 3 is overwritten. The registry number is filled from the tckn
                    // only when the id passed CheckTckn.
                    if (!kurumluMuyuz)
                    {
                        if (hastaTCResponsu.hasta_bilgi.kurum1 == 0 || hastaTCResponsu.hasta_bilgi.kurum1 == -1)
                        {
                            hastaTCResponsu.hasta_bilgi.kurum1 = sigortaKurumId;
                            if (!string.IsNullOrEmpty(cariHasta.tckn))
                            {
                                hastaTCResponsu.hasta_bilgi.kurum_1_sicil_no = cariHasta.tckn;
                            }
                        }
                        else if (hastaTCResponsu.hasta_bilgi.kurum2 == 0 || hastaTCResponsu.hasta_bilgi.kurum2 == -1)
                        {
                            hastaTCResponsu.hasta_bilgi.kurum2 = sigortaKurumId;
                            if (!string.IsNullOrEmpty(cariHasta.tckn))
                            {
                                hastaTCResponsu.hasta_bilgi.kurum_2_sicil_no = cariHasta.tckn;
                            }
                        }
                        else
                        {
                            hastaTCResponsu.hasta_bilgi.kurum3 = sigortaKurumId;
                            if (!string.IsNullOrEmpty(cariHasta.tckn))
                            {
                                hastaTCResponsu.hasta_bilgi.kurum_3_sicil_no = cariHasta.tckn;
                            }
                        }
                    }

                    // The update is sent whether or not the institution slots changed. It runs on
                    // _iExecuter, not the executer used for the lookup.
                    RALSAREL.Common.BusinessMessages.CommonMessages.ObjectUpdateRequest hastaUpdRequ = new RALSAREL.Common.BusinessMessages.CommonMessages.ObjectUpdateRequest()
                    {
                        UpdateItem = hastaTCResponsu.hasta_bilgi
                    };
                    hastaUpdRequ.OpenCommandExecuter = _iExecuter;


                    var hastaUpdRespObj = new RALSAREL.Business.Transactions.Commercial.Current.Patient.PatientCurrentUpdateTransaction().ExecuteTransaction(hastaUpdRequ);
                }
                else
                {
                    // A new patient is always linked to this prescription's institution through
                    // slot 1, with PatientNo as its registry number. This replaces any slot-1
                    // registry value set from _TCID earlier.
                    cariHasta.kurum1 = sigortaKurumId;

                    var hastaInsRequest = new RALSAREL.Common.BusinessMessages.CommonMessages.ObjectInsertRequest();
                    hastaInsRequest.Header = request.Header;
                    cariHasta.kurum_1_sicil_no = rawRecete._PatientNo.ToString();
                    hastaInsRequest.InsertItem = cariHasta;
                    hastaInsRequest.OpenCommandExecuter = iExecuter;
                    // Transaction logging is switched on for this insert only.
                    RALSAREL.Common.BusinessMessages.CommonMessages.ObjectInsertResponse hastaInsResponsu = new RALSAREL.Business.Transactions.Commercial.Current.Patient.PatientCurrentInsertTransaction()
                    { AllowTransactionLog = true }
                    .ExecuteTransaction(hastaInsRequest) as RALSAREL.Common.BusinessMessages.CommonMessages.ObjectInsertResponse;

                    // A missing inserted item leaves hastaId at 0 rather than throwing.
                    hastaId = hastaInsResponsu.InsertedItem == null ? 0 : (hastaInsResponsu.InsertedItem as RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_cari_hasta).id;
                }

                // The resolved patient id is copied to the invoice, the recete and the account
                // movement, so all three refer to the same patient.
                satisFatura.cari_id = hastaId;
                satisRecete.hasta_id = hastaId;
                satisFatura.hasta_id = hastaId;
                cariHareket.cari_id = hastaId;

                // The doctor is looked up by diploma registry number. When found, the doctor is
                // updated with only that number and the id; otherwise a new doctor is inserted
                // when the number is non-empty.
                var doctorInsertRequest = new RALSAREL.Common.BusinessMessages.Current.DoctorByDipTescilNoRequest();
                doctorInsertRequest.Header = request.Header;
                doctorInsertRequest.dipTescilNo = cariDoktor.doktor_diploma_tescil_no;
                doctorInsertRequest.OpenCommandExecuter = iExecuter;

                var doctorInsertResponse = new RALSAREL.Business.Transactions.Commercial.Current.Patient.DoctorCurrentSelectByTescilNoTransaction()
                    .ExecuteTransaction(doctorInsertRequest) as RALSAREL.Common.BusinessMessages.Current.DoctorByDipTescilNoResponse;

                if (doctorInsertResponse.IsTransactionSuccess && doctorInsertResponse.doktor_bilgi.id != 0)
                {
                    satisRecete.doktor_id = doctorInsertResponse.doktor_bilgi.id;
                    cariDoktor.id = doctorInsertResponse.doktor_bilgi.id;

                    RALSAREL.Common.BusinessMessages.CommonMessages.ObjectUpdateRequest doktorUpdateRequest = new RALSAREL.Common.BusinessMessages.CommonMessages.ObjectUpdateRequest();
                    doktorUpdateRequest.Header = request.Header;
                    doktorUpdateRequest.UpdateItem = cariDoktor;
                    doktorUpdateRequest.OpenCommandExecuter = iExecuter;
                    Commercial.Current.Doctor.DoctorCurrentUpdateTransaction cdut = new Commercial.Current.Doctor.DoctorCurrentUpdateTransaction();
                    // Update failures are logged and ignored, so the sale still carries the found
                    // doctor id.
                    try
                    {
                        cdut.ExecuteTransaction(doktorUpdateRequest);
                    }
                    catch (Exception ex)
                    {
                        log.Error("[ConvertECPToSatisTransaction] DoctorCurrentUpdateTransaction hata oluştu.", ex);
                    }
                }
                else
                {
                    // With an empty registry number no doctor is inserted and doktor_id keeps its
                    // default.
                    if (!string.IsNullOrEmpty(cariDoktor.doktor_diploma_tescil_no))
                    {
                        var doktorInsRequest = new RALSAREL.Common.BusinessMessages.CommonMessages.ObjectInsertRequest();
                        doktorInsRequest.Header = request.Header;
                        doktorInsRequest.InsertItem = cariDoktor;
                        doktorInsRequest.OpenCommandExecuter = iExecuter;
                        RALSAREL.Common.BusinessMessages.CommonMessages.ObjectInsertResponse doktorInsResponsu = new RALSAREL.Business.Transactions.Commercial.Current.Doctor.DoctorCurrentInsertTransaction()
                        .ExecuteTransaction(doktorInsRequest) as RALSAREL.Common.BusinessMessages.CommonMessages.ObjectInsertResponse;

                        var doktorID = doktorInsResponsu.InsertedItem == null ? 0 : (doktorInsResponsu.InsertedItem as RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_cari_doktor).id;
                        satisRecete.doktor_id = doktorID;
                    }
                }

                // Registers every parsed QR code. An already-known code reuses its id; an unknown
                // code is marked active and inserted. Each resulting id is added to its line's id
                // list.
                foreach (var it1 in receteObj.SatisRequest.SatisKalemler)
                {
                    foreach (var it2 in it1.QrCodeList)
                    {
                        Ticari.Satis.GetQrCodeInfoTransaction karekod = new Ticari.Satis.GetQrCodeInfoTransaction();
                        var karekodInfoRequest = new RALSAREL.Common.BusinessMessages.Ticari.QrCode.GetQrKodInfoRequest();
                        karekodInfoRequest.OpenCommandExecuter = iExecuter;
                        karekodInfoRequest.karekod_eleman = it2;

                        // Each lookup gets a new empty header rather than the caller's header.
                        karekodInfoRequest.Header = new RALSAREL.Common.BusinessMessages.BusinessRequestHeader();

                        var karekodInfoResponse = karekod.ExecuteTransaction(karekodInfoRequest)
                                as RALSAREL.Common.BusinessMessages.Ticari.QrCode.GetQrKodInfoResponse;

                        // A successful response with a non-zero id means the code already exists,
                        // and that id is reused.
                        if (karekodInfoResponse.IsTransactionSuccess && karekodInfoResponse.karekod_eleman != null && karekodInfoResponse.karekod_eleman.qr_code_id != 0)
                        {
                            //Update ETS ihtimali yüksek
                            it2.qr_code_id = karekodInfoResponse.karekod_eleman.qr_code_id;
                            // The line's id list was created only for lines with a barcode.
                            it1.QrCodeIdList.Add(karekodInfoResponse.karekod_eleman.qr_code_id);
                        }
                        else
                        {
                            // Unknown codes are marked active before their parameters are built,
                            // so the flag is part of the insert.
                            it2.aktif = true;

                            var pBag = RALSAREL.Common.Helpers.ParameterHelper.InsertParametersBuilder.Build(it2);
                            try
                            {
                                var qrId = iExecuter.ExecuteSpReader("fun_qr_kod_insert", pBag);

                                if (qrId.HasValue)
                                {
                                    // The new id is read from the first cell of the first returned
                                    // table.
                                    int gelenQrId = Convert.ToInt32(qrId.FirstTable.Rows[0][0]);
                                    it2.qr_code_id = gelenQrId;
                                    it1.QrCodeIdList.Add(gelenQrId);
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failed insert is logged with serial and trade numbers and
                                // skipped, so the line's id list holds only the ids of successful
                                // inserts.
                                log.Error("[ConvertECPToSatisTransaction] fun_qr_kod_insert hata oluştu. serinumarasi: " + it2.seri_numarasi + " barkod : " + it2.global_ticaret_numarasi, ex);
                            }
                        }
                    }
                }

                receteObj.SatisRequest.SatisRecete = satisRecete;
                receteObj.SatisRequest.SatisFaturaBilgi = satisFatura;
                receteObj.SatisRequest.CariHareket = new List<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_cari_hareket_v2>() { cariHareket };
                receteObj.SatisRequest.SatisRecete = satisRecete;
                receteObj.SatisRequest.SatisRecete.doktor_diploma_tescil_no = rawRecete._DrNo;
                // This replaces the doctor id set during lookup or insert with cariDoktor.id.
                receteObj.SatisRequest.SatisRecete.doktor_id = cariDoktor.id;
                receteObj.SatisRequest.SatisRecete.doktor_tipi = rawRecete._DrSpeciality;
                // The action id is used as both transaction number and dokum number.
                receteObj.SatisRequest.SatisRecete.dokum_no = rawRecete._ActionID.ToString();

                // The pharmacy discount is summed again from the raw input. KalemDuzenle reads
                // this value to derive its discount multiplier.
                decimal toplamEczaneIskonto = rawRecete.returnDrugs.Sum(ex => ConvertHelper.StringToDecimal(ex._Discount));
                receteObj.SatisRequest.SatisRecete.ecz_indirim_tutari = toplamEczaneIskonto;

                receteObj.SatisRequest.SatisRecete.fiyat_farki = 0;
                receteObj.SatisRequest.SatisRecete.fiyat_farki_kuruma_yansit = false;
                receteObj.SatisRequest.SatisRecete.hasta_ad_soyad = rawRecete._PatientName;
                receteObj.SatisRequest.SatisRecete.hasta_id = hastaId;

                // The patient total is summed from the raw input and used for participation,
                // patient total and il_katki_payi. KalemDuzenle reads it as the patient share.
                decimal toplamPatientCost = rawRecete.returnDrugs.Sum(ex => ConvertHelper.StringToDecimal(ex._PatientCost));

                receteObj.SatisRequest.SatisRecete.hasta_katilim_payi = toplamPatientCost;

                receteObj.SatisRequest.SatisRecete.hasta_toplam_tutar = toplamPatientCost;

                receteObj.SatisRequest.SatisRecete.ilac_alim_tarihi = ConvertHelper.StringToDate(rawRecete._DrugGivenDate);
                receteObj.SatisRequest.SatisRecete.ilac_katilim_payi_elden = true;

                // The institution payable is the sum of all foundation costs.
                decimal toplamOdenecekTutar = rawRecete.returnDrugs.Sum(ex => ConvertHelper.StringToDecimal(ex._FoundationCost));
                receteObj.SatisRequest.SatisRecete.odenecek_tutar = toplamOdenecekTutar;
                receteObj.SatisRequest.SatisRecete.protokol_no = rawRecete._ProtocolNO;

                receteObj.SatisRequest.SatisRecete.recete_tarihi = ConvertHelper.StringToDate(rawRecete._ActionDate);

                // The recete total is patient plus institution plus discount. For 10, 30 and 5 it
                // is 45, and KalemDuzenle divides by this value.
                receteObj.SatisRequest.SatisRecete.toplam_tutar = toplamPatientCost + toplamOdenecekTutar + toplamEczaneIskonto;

                receteObj.SatisRequest.SatisRecete.il_katki_payi = toplamPatientCost;

                // Must run after the recete totals, the discount and the sale date are set,
                // because KalemDuzenle reads them. Must run before the list row below, which reads
                // the invoice totals it fills.
                KalemDuzenle(ref receteObj);

                // Row for the sale list screen, built from the finished header, patient and doctor
                // data.
                var s = new RALSAREL.Common.Objects.DataBaseTypes.ralsarel_view_satis_liste();
                s.doktor = cariDoktor.doktor_diploma_tescil_no;
                s.hasta_adi = cariHasta.adi + " " + cariHasta.soyadi;
                s.hasta_payi = hastaKatkiPayi;
                s.islem_no = satisRecete.islem_no;
                s.islem_tipi = satisFatura.islem_tipi;
                if (!string.IsNullOrEmpty(cariKurum.kurumkodu))
                {
                    // The institution name is looked up by institution code only when a code is
                    // present.
                    s.kurum_adi = RALSAREL.Common.StaticData.Tipler.SigortaKurumTipleri[cariKurum.kurumkodu];
                }
                s.kurum_payi = kurumKatkiPayi;
                s.satis_tarih = satisFatura.satis_tarih;
                // These three totals are meaningful only because KalemDuzenle already filled them.
                s.toplam_brut_fiyat = satisFatura.toplam_brut_fiyat;
                s.toplam_net_fiyat = satisFatura.toplam_net_fiyat;
                s.toplam_fark = satisFatura.toplam_fark;
                s.doktor_id = satisRecete.doktor_id;
                // fatura_id is not set in this method, so the row id keeps the recete's default.
                s.id = satisRecete.fatura_id;

                // The patient's debit is the patient share plus the invoice price difference from
                // KalemDuzenle.
                decimal tutar = 0m;
                tutar += hastaKatkiPayi;
                tutar += satisFatura.toplam_fark;
                cariHareket.borc = tutar;
                receteObj.SatisRequest.HastaCariHareketKaydet = true;
                receteObj.ShowListObj = s;
                // Placeholder products for unmatched barcodes go back to the caller alongside the
                // request.
                receteObj.NotMatchedProducts = urunler;
            }
            catch (Exception e)
            {
                // Any failure after the action-id check is logged and turns the whole result into
                // null. Patients, doctors and QR codes already written stay written.
                log.Error("[ConvertECPToSatisTransaction] hata oluştu.", e);
                return null;
            }

            response.Recete = receteObj;
            return response;
        }

        /// <summary>
        /// Validates an 11-character id with two check digits and returns true only when both
        /// match. The method reads the first nine digits, computes digit 10 from them and digit 11
        /// from them plus digit 10, then compares the rebuilt number with the input. 12345678950
        /// passes.
        /// </summary>
        private bool CheckTckn(string substring)
        {
            var result = false;

            // Anything shorter than 11 characters, or starting with SCL in any letter case, fails
            // at once. Longer values skip the block below and fail too, so only exactly 11
            // characters can pass.
            if (string.IsNullOrEmpty(substring) || substring.Length < 11 || substring.ToUpper().Substring(0, 3) == "SCL")
            {
                return result;
            }

            if (substring.Length == 11)
            {
                // Non-digit characters make long.Parse throw. Inside ExecuteTransaction that
                // reaches the outer catch.
                long rest = long.Parse(substring);

                // Dropping the two check digits leaves the first nine digits, which are kept for
                // the final comparison.
                rest = rest / 100;
                long ilkDokuz = rest;

                // Digits are taken from the right, so d1 is the ninth digit and d9 the first. For
                // 123456789 this gives d1 = 9 through d9 = 1.
                long d1 = rest % 10;
                rest = rest / 10;

                long d2 = rest % 10;
                rest = rest / 10;
                long d3 = rest % 10;
                rest = rest / 10;
                long d4 = rest % 10;
                rest = rest / 10;
                long d5 = rest % 10;
                rest = rest / 10;
                long d6 = rest % 10;
                rest = rest / 10;
                long d7 = rest % 10;
                rest = rest / 10;
                long d8 = rest % 10;
                rest = rest / 10;
                long d9 = rest % 10;


                // Odd-numbered d values are weighted by 3. For 123456789: (25*3 + 20) % 10 = 5,
                // and (10 - 5) % 10 = 5.
                long dig10 = (10 - ((((d1 + d3 + d5 + d7 + d9) * 3) + (d2 + d4 + d6 + d8)) % 10)) % 10;
                // The even d values plus dig10 are weighted by 3. For the same digits: ((20+5)*3 +
                // 25) % 10 = 0, and (10 - 0) % 10 = 0.
                long dig11 = (10 - ((((d2 + d4 + d6 + d8 + dig10) * 3) + (d1 + d3 + d5 + d7 + d9)) % 10)) % 10;

                // The nine digits and both computed digits form the expected number, which must
                // equal the whole input.
                result = ((ilkDokuz * 100) + (dig10 * 10) + (dig11)) == long.Parse(substring);
            }

            return result;
        }

        /// <summary>
        /// Recomputes each matched line from product master data and the date-based price record.
        /// It scales gross and net by one discount multiplier, splits each line between patient and
        /// institution by a single percentage, accumulates VAT on the recete and writes the invoice
        /// totals. ExecuteTransaction calls it once the recete totals are final.
        /// </summary>
        private void KalemDuzenle(ref RALSAREL.Common.BusinessMessages.ECP.ECPGetReceteResponseObj kalem)
        {
            if (kalem.SatisRequest == null)
                return;

            // The pre-discount total includes only lines whose raporlu flag is not set.
            decimal toplamEczaneIskontoOncesi = kalem.SatisRequest.SatisKalemler.Where(ex => !ex.SatisKalemBilgi.raporlu).Sum(ex => ex.SatisKalemBilgi.secilmis_satis_fiyati * ex.SatisKalemBilgi.verilen_adet);

            decimal toplamEczaneIskontoMk = 0m;
            // The multiplier is the share left after the pharmacy discount. A total of 45 with
            // discount 5 gives 40 / 45, rounded to 0.889. A zero total leaves it at 0.
            if (kalem.SatisRequest.SatisRecete.toplam_tutar != 0m)
            {
                toplamEczaneIskontoMk = ((kalem.SatisRequest.SatisRecete.toplam_tutar - kalem.SatisRequest.SatisRecete.ecz_indirim_tutari) / kalem.SatisRequest.SatisRecete.toplam_tutar);
            }

            toplamEczaneIskontoMk = RALSAREL.Common.Helpers.RoundHelper.RoundToDecimal(toplamEczaneIskontoMk, 3);

            // ktrpayisum collects net amounts and hstpaysum collects gross amounts, both after the
            // multiplier. They become the invoice net and gross totals.
            decimal ktrpayisum = 0;
            decimal hstpaysum = 0;

            decimal toplamFark = 0;

            decimal toplamHPayi = kalem.SatisRequest.SatisRecete.hasta_katilim_payi;

            decimal payOrani = 0;
            // The patient percentage is the patient share over the discounted pre-discount total.
            // With patient 10, total 45 and multiplier 0.889: 10 / 40.005 is 0.24997, which rounds
            // to 0.25, and 0.25 * 100 = 25.
            if (toplamEczaneIskontoOncesi * toplamEczaneIskontoMk != 0m)
            {
                payOrani = (toplamHPayi / (toplamEczaneIskontoOncesi * toplamEczaneIskontoMk));
                // Rounding happens before scaling, so the percentage always has a whole number of
                // points.
                payOrani = RALSAREL.Common.Helpers.RoundHelper.RoundToDecimal(payOrani, 2);
                payOrani *= 100;
            }

            // Lines for which UrunById returns nothing are skipped entirely. They keep their
            // conversion values and add nothing to the invoice totals or VAT.
            for (int i = 0; i < kalem.SatisRequest.SatisKalemler.Count; i++)
            {
                var mustahzarBilgisi = RALSAREL.Common.StaticData.CariSelect.UrunlerSelector.UrunById(kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.urun_id);
                if (mustahzarBilgisi != null)
                {
                    // The price record valid on the sale date supplies the VAT rate.
                    var fiyatBilg = TariheGoreFiyatDetayGetir(mustahzarBilgisi.urun_id, kalem.SatisRequest.SatisFaturaBilgi.satis_tarih);

                    // The last qualifying line decides the recete type for both the recete and the
                    // invoice.
                    if (!string.IsNullOrEmpty(mustahzarBilgisi.ReceteTipi()) && mustahzarBilgisi.ReceteTipi() != BeyazReceteCode && RALSAREL.Common.StaticData.Tipler.ReceteTipleri.ContainsKey(mustahzarBilgisi.ReceteTipi()))
                    {
                        kalem.SatisRequest.SatisRecete.recete_turu = mustahzarBilgisi.ReceteTipi();
                        kalem.SatisRequest.SatisFaturaBilgi.recete_turu = mustahzarBilgisi.ReceteTipi();
                    }

                    // Period unit cost comes from the profitability cost when positive. Otherwise
                    // it is the warehouse price less the kk_iskontosu percent: warehouse 20 at 10
                    // gives 18.00. Failing both, it is the warehouse price alone.
                    if (mustahzarBilgisi.karliliga_tabi_birim_maliyet > 0)
                        kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.donemsel_birim_maliyet = mustahzarBilgisi.karliliga_tabi_birim_maliyet;
                    else if (mustahzarBilgisi.kk_iskontosu > 0)
                        kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.donemsel_birim_maliyet = RALSAREL.Common.Helpers.RoundHelper.RoundToDecimal(mustahzarBilgisi.depocu_fiyat * ((100 - mustahzarBilgisi.kk_iskontosu) / 100), 2);
                    else
                        kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.donemsel_birim_maliyet = mustahzarBilgisi.depocu_fiyat;

                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kki_oran = mustahzarBilgisi.kk_iskontosu;
                    // Warehouse price 20, rate 10 and 3 units give 20 * 0.10 * 3 = 6.00.
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kki_tutar = RALSAREL.Common.Helpers.RoundHelper.RoundToDecimal(mustahzarBilgisi.depocu_fiyat * (mustahzarBilgisi.kk_iskontosu / 100) * kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.verilen_adet, 2);

                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.urun_gecerli_psf_fiyat = mustahzarBilgisi.eczane_fiyat;
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.gecerli_kdv_orani = fiyatBilg.kdv;

                    // The undiscounted total is unit price times units: 15 * 3 = 45.
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.toplam_iskontosuz_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.secilmis_satis_fiyati * kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.verilen_adet;
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.birim_fark = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.toplam_fark / kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.verilen_adet;

                    // Gross starts as price difference plus undiscounted total. Net is derived
                    // from this value before the multiplier scales both.
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar =
                        kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.toplam_fark
                        + kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.toplam_iskontosuz_tutar;

                    // Net is the VAT-inclusive gross divided by one plus the VAT rate. For example, 110
                    // at 10% gives 100.00. Both gross and net are scaled by the discount multiplier
                    // only afterwards.
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_net_tutar =
                        RALSAREL.Common.Helpers.RoundHelper.RoundToDecimal(kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar * 100 /
                        (100 + kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.gecerli_kdv_orani), 2);

                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar *= toplamEczaneIskontoMk;
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_net_tutar *= toplamEczaneIskontoMk;

                    // No per-stage discounts are applied here, so every stage field receives the
                    // same scaled gross, and the net fields below the same scaled net.
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.satir_iskontolu_brut_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar;
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kampanya_iskontolu_brut_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar;
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kofre_iskontolu_brut_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar;
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kalem_tum_iskontolar_sonrasi_brut_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar;

                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.satir_iskontolu_net_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_net_tutar;
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kampanya_iskontolu_net_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_net_tutar;
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kofre_iskontolu_net_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_net_tutar;
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kalem_tum_iskontolar_sonrasi_net_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_net_tutar;

                    //Raporlu satır durumunda hastadan ayrı alınmış katılım alınmaması gerekiyor.
                    //Bu nedenle kurum tarafından net alınmış tutar toplam katılım payından çıkartılıyor
                    if (kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.raporlu)
                    {
                        // Flagged lines get payment choice 4. Their institution share is rounded
                        // to 3 places after the multiplier: 45 * 0.889 * 0.75 = 30.00375, which
                        // becomes 30.004.
                        kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.receteli_satis_odeme_secimi = 4;
                        kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.hasta_payi_oran = payOrani;
                        kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kurum_payi_oran = (100 - payOrani);

                        kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kurum_payi_tutar =
                            RALSAREL.Common.Helpers.RoundHelper.RoundToDecimal(kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.toplam_iskontosuz_tutar * toplamEczaneIskontoMk * ((100 - payOrani) / 100), 3);
                    }
                    else
                    {
                        // Other lines get payment choice 2. Their share is rounded before the
                        // multiplier: 45 * 0.75 = 33.75, times 0.889 = 30.00375, left unrounded.
                        kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.receteli_satis_odeme_secimi = 2;
                        kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.hasta_payi_oran = payOrani;
                        kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kurum_payi_oran = (100 - payOrani);

                        kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kurum_payi_tutar =
                            RALSAREL.Common.Helpers.RoundHelper.RoundToDecimal(kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.toplam_iskontosuz_tutar * ((100 - payOrani) / 100), 3)
                            * toplamEczaneIskontoMk;
                    }

                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.urun_gecerli_kamu_fiyat = mustahzarBilgisi.kamu_fiyat;

                    // Unit gross and unit net are the scaled line totals divided by units and
                    // rounded to 2 places.
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.brut_birim_tutar = RALSAREL.Common.Helpers.RoundHelper.RoundToDecimal(kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar /
                       kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.verilen_adet, 2);

                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.net_birim_tutar = RALSAREL.Common.Helpers.RoundHelper.RoundToDecimal(kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_net_tutar /
                        kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.verilen_adet, 2);

                    if (mustahzarBilgisi != null)
                    {
                        // The line's VAT is scaled gross minus scaled net. Gross 110 and net 100
                        // with multiplier 0.889 give 97.79 - 88.9 = 8.89, which is added under the
                        // line's rate.
                        decimal ilacKdvTutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar - kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_net_tutar;
                        kalem.SatisRequest.SatisRecete.AddKdv(kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.gecerli_kdv_orani, ilacKdvTutar);
                    }

                    ktrpayisum += kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_net_tutar;
                    hstpaysum += kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar;
                    toplamFark += kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.toplam_fark;
                }
            }

            // The invoice patient share is the recete participation rounded to 2 places, not a sum
            // over lines.
            kalem.SatisRequest.SatisFaturaBilgi.hasta_payi = RALSAREL.Common.Helpers.RoundHelper.RoundToDecimal(kalem.SatisRequest.SatisRecete.hasta_katilim_payi, 2);

            // The VAT total is the sum of what the recete accumulated through AddKdv for the
            // matched lines.
            kalem.SatisRequest.SatisFaturaBilgi.kdv_tutar = kalem.SatisRequest.SatisRecete.GetKdvToplamTutar();

            kalem.SatisRequest.SatisFaturaBilgi.toplam_brut_fiyat = hstpaysum;
            kalem.SatisRequest.SatisFaturaBilgi.toplam_net_fiyat = ktrpayisum;

            // The undiscounted amount field receives the same scaled gross sum as the gross total.
            kalem.SatisRequest.SatisFaturaBilgi.iskontosuz_tutar = hstpaysum;
            kalem.SatisRequest.SatisFaturaBilgi.toplam_fark = toplamFark;
        }

        /// <summary>
        /// Splits a data-matrix string on '@' and converts each piece into a QR record stamped with
        /// the product id. Empty pieces are skipped, and pieces starting with '-' are not converted
        /// but gathered and logged. "A@-B@C" yields records for A and C and logs "-B".
        /// </summary>
        private List<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_qr_kod> ParseQr(string qrString, string islemNo, int urun_id)
        {
            string ntext = "";

            List<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_qr_kod> qrs = new List<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_qr_kod>();
            foreach (var kItem in qrString.Split('@'))
            {
                if (!string.IsNullOrEmpty(kItem))
                {
                    if (!kItem.StartsWith("-"))
                    {
                        // '|' is replaced with '&' before conversion. Pieces the helper cannot
                        // convert come back null and are dropped.
                        RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_qr_kod karekod = RALSAREL.Common.Helpers.QRObjectCreateHelper.CodeToQRObject(kItem.Replace('|', '&'));
                        if (karekod != null)
                        {
                            karekod.urun_id = urun_id;
                            qrs.Add(karekod);
                        }
                    }
                    else
                    {
                        // Skipped pieces are concatenated without separators and only logged.
                        ntext += kItem;
                    }
                }
            }

            if (!string.IsNullOrEmpty(ntext))
            {
                // The log entry carries the transaction number so the skipped codes can be traced
                // to their prescription.
                log.Info(string.Format("[ConvertECPToSatisTransaction] ParseQr ödenmeyen karekod aktarılmıyor. islem no: {0} karekod:{1} ", islemNo, ntext));
            }

            return qrs;
        }

        /// <summary>
        /// Looks up the invoice id recorded for a prescription number, using the caller's header.
        /// Returns 0 when the control transaction reports failure.
        /// </summary>
        public static int GetRalsarelId(string receteNo, RALSAREL.Common.BusinessMessages.BusinessRequestHeader header)
        {
            var transaction = new Business.Transactions.Medula.FaturaControlTransaction();
            var request = new RALSAREL.Common.BusinessMessages.MedulaObjects.FaturaControlRequest() { Header = header };
            request.ReceteNo = receteNo;

            RALSAREL.Common.BusinessMessages.MedulaObjects.FaturaControlResponse response = transaction.ExecuteTransaction(request) as RALSAREL.Common.BusinessMessages.MedulaObjects.FaturaControlResponse;
            if (response.IsTransactionSuccess)
            {
                return response.RalsarelId;
            }
            return 0;
        }

        /// <summary>
        /// Fetches the price record of a product valid on the given date. KalemDuzenle reads its
        /// VAT rate.
        /// </summary>
        private RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_urun_fiyat TariheGoreFiyatDetayGetir(int urunId, DateTime fiyatTarihi)
        {
            var pdReq = new RALSAREL.Common.BusinessMessages.ProductPriceRequest();
            pdReq.UrunId = urunId;
            pdReq.FiyatTarih = fiyatTarihi;
            RALSAREL.Common.BusinessMessages.CommonMessages.ObjectSelectByIdResponse pdResp = new Business.Transactions.Commercial.Bill.ProductPrice.ProductPriceSelectTransaction().ExecuteTransaction(pdReq) as RALSAREL.Common.BusinessMessages.CommonMessages.ObjectSelectByIdResponse;
            // The result is null when the selected item is not a price record.
            return pdResp.SelectedByIdItem as RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_urun_fiyat;
        }
    }
}
