/*
 * Prepares a sale invoice for a cash register (yazarkasa) in one of two modes chosen by the
 * request's GetReceiptData flag. In the first mode it only calls the stored function
 * fun_satis_fatura_yazarkasa_gonder. In the second it reads the invoice summary, line items,
 * payments, prescriptions, patient, institution and debt result sets through one shared command
 * executer. GetReceiptData then turns them into a ReceiptData with product lines, payments and
 * customer info. For prescription sales, drug contribution amounts are folded into synthetic lines
 * built by CreateSatisUrunBilgi, and IKPUyusmazlikKontrol then reconciles those lines against the
 * per-invoice contribution totals. A RALSARELException returns its own message to the caller; any
 * other failure returns a generic message.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Settings;
using RALSAREL.Common.Exceptions;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Common.Objects.Yazarkasa;
using RALSAREL.Common.StaticData;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Common.StaticData.CariSelect.Objects;
using RALSAREL.Common.StaticData.CariSelect;
using RALSAREL.Data.DependencyController;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace RALSAREL.Business.Transactions.Yazarkasa
{
    /// <summary>
    /// Fişi göndererek, yazarkasa cihazında fiş çıkartılmasını sağlar
    /// </summary>
    public class EczaciPOSSendSaleTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// One logger shared by the instance method and the static helpers, which use it to log
        /// each aggregated receipt line and the reconciliation results.
        /// </summary>
        private static readonly RalsarelLogger Log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Gönderilen parametrelere göre 
        /// </summary>
        /// <param name="RequestMessage"></param>
        /// <returns></returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // Every later step, including both catch blocks, reads its inputs from this request,
            // so RequestMessage is expected to be an EczaciPOSSendSaleRequest.
            EczaciPOSSendSaleRequest request = RequestMessage as EczaciPOSSendSaleRequest;

            EczaciPOSSendSaleResponse EczaciPOSSendSaleResponse = new EczaciPOSSendSaleResponse();
            // One executer is reused for every stored-function call in either mode.
            var Cmd = Build.GetCommandExecuter(true);
            try
            {
                // Both blocks test the same flag, so exactly one of them runs for a request.
                if (!request.GetReceiptData)
                {
                    ParameterBag receiptSendParams = new ParameterBag();
                    receiptSendParams.AddNewParameter("_satis_fatura_id", request.SatisFaturaId);
                    // The reader result is discarded, so success here only means the call did not
                    // throw.
                    Cmd.ExecuteSpReader("fun_satis_fatura_yazarkasa_gonder", receiptSendParams);
                    EczaciPOSSendSaleResponse.IsTransactionSuccess = true;
                }
                if (request.GetReceiptData)
                {
                    ReceiptData retVal = new ReceiptData();
                    // The status starts as "not issued by RALSAREL" and is raised below only when
                    // the invoice already carries a register number.
                    retVal.YazarkasaDurum = YazarkasaFisHataDurumu.RALSAREL_TARAFINDAN_FIS_KESILMEDI;
                    retVal.ReceiptType = request.ReceiptType;
                    retVal.infoReceipt = request.InfoReceiptData;

                    ParameterBag receiptParams = new ParameterBag();
                    receiptParams.AddNewParameter("_satis_fatura_id", request.SatisFaturaId);
                    var resultSatisOzetBilgi = Cmd.ExecuteSpReader("fun_satis_pos_fatura_getir", receiptParams);
                    // The register number comes from the first summary row; "-" is treated the
                    // same as an empty value, meaning no register has reported the receipt yet.
                    var yazarkasaNo = resultSatisOzetBilgi.FirstTable?.Rows[0]["yazarkasa_no"].ToString();
                    if (!string.IsNullOrEmpty(yazarkasaNo) && yazarkasaNo != "-")
                    {
                        // Once the status is set here, the check further down skips building the
                        // receipt lines, so ResultData carries only the status, receipt type and
                        // info receipt.
                        retVal.YazarkasaDurum = YazarkasaFisHataDurumu.FIS_KESILMIS_YAZARKASA_TARAFINDAN_BILDIRILMIS;
                    }
                    

                    ParameterBag receiptParams2 = new ParameterBag();
                    receiptParams2.AddNewParameter("_satis_fatura_id", request.SatisFaturaId);
                    var resultFaturaKalemleri = Cmd.ExecuteSpReader("fun_satis_pos_kalem_bilgi_getir", receiptParams2);

                    ParameterBag receiptParams4 = new ParameterBag();
                    receiptParams4.AddNewParameter("_satis_fatura_id", request.SatisFaturaId);
                    var resultOdemeBilgileri = Cmd.ExecuteSpReader("fun_satis_pos_odeme_bilgi_getir", receiptParams4);

                    ParameterBag receiptParams5 = new ParameterBag();
                    receiptParams5.AddNewParameter("_satis_fatura_id", request.SatisFaturaId);
                    var resultReceteBilgi = Cmd.ExecuteSpReader("fun_satis_pos_recete_bilgi_getir", receiptParams5);

                    ParameterBag receiptParams6 = new ParameterBag();
                    receiptParams6.AddNewParameter("_satis_fatura_id", request.SatisFaturaId);
                    var resultHastaBilgi = Cmd.ExecuteSpReader("fun_satis_eczacipos_hasta_bilgi_getir", receiptParams6);

                    // A nonzero CariId from the request wins. Otherwise cari_id from the first
                    // summary row is tried, then hasta_id. Example: CariId 0, with a cari_id that
                    // fails to parse and a hasta_id of 57, gives 57. If both fail to parse, cariID
                    // stays 0.
                    var cariID = request.CariId;

                    if (cariID == 0 && resultSatisOzetBilgi.HasValue)
                    {
                        int.TryParse(resultSatisOzetBilgi.FirstTable.Rows[0]["cari_id"].ToString(), out cariID);
                        if (cariID == 0)
                        {
                            int.TryParse(resultSatisOzetBilgi.FirstTable.Rows[0]["hasta_id"].ToString(), out cariID);
                        }
                    }
                    var cariView = CariSelector.CariById(cariID);

                    ParameterBag cariInfoParams = new ParameterBag();
                    cariInfoParams.AddNewParameter("_id", cariID);
                    // The institution row for the resolved account; GetReceiptData reads it only
                    // when the account's cari_tipi is 6.
                    var resultCariEcz = Cmd.ExecuteSpReader("fun_cari_kurum_select", cariInfoParams);

                    ParameterBag receiptPaymentDebt = new ParameterBag();
                    receiptPaymentDebt.AddNewParameter("_satis_fatura_id", request.SatisFaturaId);
                    // The outstanding debt result; GetReceiptData adds it as a VERESIYE payment
                    // only for receipts without a prescription.
                    var resultVeresiyeBilgi = Cmd.ExecuteSpReader("fun_satis_pos_borc_bilgi_getir", receiptParams6);

                    if (retVal.YazarkasaDurum != YazarkasaFisHataDurumu.FIS_KESILMIS_YAZARKASA_TARAFINDAN_BILDIRILMIS)
                    {
                        // A payment list supplied by the caller replaces the whole database build.
                        // Only OdemeBilgiler is set, and the fetched result sets are not used.
                        if (request.CariTahsilatList != null)
                        {
                            retVal.OdemeBilgiler = request.CariTahsilatList;
                        }
                        else
                        {
                            // GetReceiptData returns null when there are no item rows; the check
                            // below handles that case, and ResultData is then null.
                            retVal = GetReceiptData(resultFaturaKalemleri, resultSatisOzetBilgi, resultOdemeBilgileri, resultReceteBilgi, resultHastaBilgi, resultCariEcz, resultVeresiyeBilgi, retVal, cariID);
                        }
                    }

                    if (retVal != null && retVal.OdemeBilgiler != null)
                    {
                        // A zero payment total marks the receipt as having no content, unless it
                        // is a prescription receipt with at least one product line above zero.
                        // Example: a prescription sale where the patient pays nothing and there
                        // are no positive lines gets FATURA_ICERIK_OLMAMASI, but one
                        // price-difference line of 5 keeps the status.
                        if (retVal.OdemeBilgiler.Sum(x => x.OdemeTutar) == 0)
                        {
                            //DIKKAT !!! receteli kalemlerin hastayla paylaşılan miktarı sıfır olabilir. bu bir hata değildir.
                            if (!retVal.Receteli || retVal.UrunBilgiler.Where(x => x.ToplamTutar > 0).Count() <= 0)
                            {
                                retVal.YazarkasaDurum = YazarkasaFisHataDurumu.FATURA_ICERIK_OLMAMASI;
                            }
                        }
                        // Change is copied only when it is positive, and only when a payment list
                        // exists.
                        if (request.ParaUstu > 0)
                        {
                            retVal.ParaUstu = request.ParaUstu;
                        }
                    }

                    EczaciPOSSendSaleResponse.ResultData = retVal;
                    EczaciPOSSendSaleResponse.IsTransactionSuccess = true;
                }

            }
            catch (RALSARELException ex)
            {
                // RALSARELException messages, such as the contribution mismatch raised by
                // IKPUyusmazlikKontrol, reach the user unchanged, along with the invoice id.
                Log.Error("EczaciPOS işlemlerinde hata oluştu:", ex);
                EczaciPOSSendSaleResponse.IsTransactionSuccess = false;
                EczaciPOSSendSaleResponse.satisFaturaId = request.SatisFaturaId;
                EczaciPOSSendSaleResponse.ErrorMessageText = ex.Message;
            }
            catch (Exception ex)
            {
                // Any other exception, for example a failed cast of a database column, is logged,
                // and only a generic support message is returned.
                Log.Error("EczaciPOS işlemlerinde hata oluştu:", ex);
                EczaciPOSSendSaleResponse.IsTransactionSuccess = false;
                EczaciPOSSendSaleResponse.satisFaturaId = request.SatisFaturaId;
                EczaciPOSSendSaleResponse.ErrorMessageText = "Fiş hesaplamaları sırasında bir hata oluştu. Lütfen teknik desteğe bildirin.";
            }
            return EczaciPOSSendSaleResponse;
        }

        /// <summary>
        /// Fills the passed retVal in four stages: summary totals and prescription sums, product
        /// lines, payments, and customer info. It returns null when the item result set is empty,
        /// and in that case the payments and customer info are never set. The rest of the time it
        /// returns the same object, after IKPUyusmazlikKontrol may have adjusted it.
        /// </summary>
        private static ReceiptData GetReceiptData(
            ResultBag FaturaKalemler,
            ResultBag SatisOzetBilgi,
            ResultBag OdemeBilgileri,
            ResultBag ReceteBilgi,
            ResultBag HastaBilgi,
            ResultBag KurumBilgi,
            ResultBag VeresiyeBilgi,
            ReceiptData retVal,
            int cariID)
        {
            // One record per prescription row. It is used to decide whether an item row belongs to
            // a prescription invoice, and later to reconcile the ILAC_KATILIM_PAYI lines.
            List<EczaciPOSSatisReceteDurumBilgi> receteKatilimBilgileri = new List<EczaciPOSSatisReceteDurumBilgi>();
            // These are summed over all prescription rows: the price difference, il_katki_payi,
            // and the examination and prescription contributions paid in hand. mua and rec later
            // become lines of their own.
            decimal hastaFarki = 0;
            decimal eczaneFarki = 0;
            decimal mua = 0;
            decimal rec = 0;
            decimal hastaIskontoTutar = 0;
            decimal hastaIskontoOran = 0;
            if (SatisOzetBilgi.HasValue)
            {
                decimal receteliOlmayanTutar = 0;

                //Fatura Kalemleri hasta katılımı toplamı
                decimal faturaHastaKatilim = 0;

                bool recli = false;
                bool recli2 = false;

                List<int> satisFaturaIdleri = new List<int>();
                // Every summary row adds its id to FisIslemBilgi. recli is ORed across rows, so a
                // single prescription row makes the whole receipt a prescription receipt. Only
                // rows without a prescription add discount and gross amounts.
                for (int i = 0; i < SatisOzetBilgi.FirstTable.Rows.Count; i++)
                {
                    bool.TryParse(SatisOzetBilgi.FirstTable.Rows[i]["receteli"].ToString(), out recli2);
                    recli |= recli2;


                    var satisFaturaId = int.Parse(SatisOzetBilgi.FirstTable.Rows[i]["id"].ToString());
                    satisFaturaIdleri.Add(satisFaturaId);
                    if (!recli2)
                    {
                        decimal iskontoTutar;
                        decimal iskontoOran;
                        decimal hastaKatilimi;
                        decimal.TryParse(SatisOzetBilgi.FirstTable.Rows[i]["satis_tutar_iskonto"].ToString(), out iskontoTutar);
                        decimal.TryParse(SatisOzetBilgi.FirstTable.Rows[i]["satis_oran_iskonto"].ToString(), out iskontoOran);
                        // Rates are summed after rounding, not averaged. Two rows with 10 and 5
                        // give an IndirimOran of 15.
                        hastaIskontoOran += Math.Round(iskontoOran, 2);
                        hastaIskontoTutar += Math.Round(iskontoTutar, 2);

                        // The gross price of rows without a prescription, rounded to 2 places per
                        // row before summing.
                        decimal.TryParse(SatisOzetBilgi.FirstTable.Rows[i]["toplam_brut_fiyat"].ToString(), out hastaKatilimi);
                        faturaHastaKatilim += Math.Round(hastaKatilimi, 2);
                    }
                }
                retVal.FisIslemBilgi = new FisIslemBilgi(satisFaturaIdleri, FisIslemTipi.SATIS);
                if (recli)
                {
                    retVal.Receteli = true;
                    retVal.ReceteBilgiler = new List<ReceteInfo>();
                    // Each prescription row adds to the four totals and produces one contribution
                    // record and one ReceteInfo.
                    if (ReceteBilgi.FirstTable.Rows.Count > 0)
                    {
                        for (int i = 0; i < ReceteBilgi.FirstTable.Rows.Count; i++) //table kontrol
                        {
                            decimal ilKatkiPayi = 0;
                            decimal fiyatFarkı = 0;
                            decimal muaKatkiPayi = 0;
                            decimal recKatkiPayi = 0;
                            var ikpelden = false;
                            var satisfaturaId = 0;
                            decimal.TryParse(ReceteBilgi.FirstTable.Rows[i]["il_katki_payi"].ToString(), out ilKatkiPayi);
                            decimal.TryParse(ReceteBilgi.FirstTable.Rows[i]["fiyat_farki"].ToString(), out fiyatFarkı);
                            decimal.TryParse(ReceteBilgi.FirstTable.Rows[i]["mua_kat_payi_elden"].ToString(), out muaKatkiPayi);
                            decimal.TryParse(ReceteBilgi.FirstTable.Rows[i]["rec_kat_payi_elden"].ToString(), out recKatkiPayi);

                            hastaFarki += fiyatFarkı;
                            eczaneFarki += ilKatkiPayi;
                            mua += muaKatkiPayi;
                            rec += recKatkiPayi;

                            bool.TryParse(ReceteBilgi.FirstTable.Rows[i]["ilac_katilim_payi_elden"].ToString(), out ikpelden);

                            int.TryParse(ReceteBilgi.FirstTable.Rows[i]["fatura_id"].ToString(), out satisfaturaId);

                            receteKatilimBilgileri.Add(new EczaciPOSSatisReceteDurumBilgi
                            {
                                IkpElden = ikpelden,
                                SatisFaturaId = satisfaturaId,
                                IkpTutar = RoundHelper.RoundToDecimal(ilKatkiPayi, 2),
                            });

                            ReceteInfo recete = new ReceteInfo();
                            recete.ReceteNo = ReceteBilgi.FirstTable.Rows[i]["islem_no"].ToString();
                            recete.eReceteNo = ReceteBilgi.FirstTable.Rows[i]["erecete_no"].ToString();
                            // This is a direct cast, so a DBNull prescription date throws
                            // InvalidCastException and ends in the generic error message.
                            recete.receteTarihi = (DateTime)ReceteBilgi.FirstTable.Rows[i]["recete_tarihi"];
                            retVal.ReceteBilgiler.Add(recete);
                        }
                    }
                    // For prescription receipts, the four summed amounts are added to the
                    // pre-discount total.
                    receteliOlmayanTutar = hastaFarki + eczaneFarki + mua + rec;
                }

                retVal.IndirimTutar = hastaIskontoTutar;
                retVal.IndirimOran = hastaIskontoOran;
                // Example: a gross of 100, prescription sums of 0 and a discount of 10 give an
                // IndirimOncesiTutar of 110.
                retVal.IndirimOncesiTutar = Math.Round(faturaHastaKatilim + receteliOlmayanTutar + hastaIskontoTutar, 2);
            }

            if (FaturaKalemler.HasValue)
            {
                // Without a prescription, each item row becomes one product line.
                if (!retVal.Receteli)
                {
                    retVal.ToplamTutar = 0;
                    retVal.UrunBilgiler = new List<SatisUrunBilgi>();
                    //fatura kalemlerinin iskontosuzTutar toplami satis_fatura_ozet tablosundaki tutar_brut_fiyat_toplam alanına eşit olmalıdır. 
                    foreach (DataRow dR in FaturaKalemler.FirstTable.Rows)
                    {
                        //fatura kalemlerinin iskontosuzTutar toplami satis_fatura_ozet tablosundaki tutar_brut_fiyat_toplam alanına eşit olmalıdır. 
                        var urunAdi = dR["urunadi"].ToString();
                        int.TryParse(dR["urunid"].ToString(), out int urunId);
                        var urunPlu = dR["urunplu"].ToString();
                        int.TryParse(dR["urunadet"].ToString(), out int urunAdet);
                        decimal.TryParse(dR["toplamtutar"].ToString(), out decimal toplamTutar);
                        int.TryParse(dR["departmentno"].ToString(), out int deptartmentNo);
                        decimal.TryParse(dR["indirimsiztutar"].ToString(), out decimal iskontosuzTutar);
                        decimal.TryParse(dR["kdvoran"].ToString(), out decimal kdvOran);

                        decimal iskontoTutar = iskontosuzTutar - toplamTutar;
                        // Example: a list price of 80 and a total of 72 give 8 / 80 * 100 = 10.
                        // Math.Round uses banker's rounding, and a list price of 0 gives
                        // a rate of 0.
                        decimal iskontoOran = iskontosuzTutar != 0 ? Math.Round(iskontoTutar / iskontosuzTutar * 100) : 0;
                        var urunBarkod = dR["urun_barkod"].ToString();
                        int.TryParse(dR["uruntipi"].ToString(), out int urunTipi);

                        retVal.UrunBilgiler.Add(new SatisUrunBilgi
                        {
                            DeptartmentNo = deptartmentNo,
                            ToplamTutar = Math.Round(toplamTutar, 2),
                            UrunAdet = urunAdet,
                            UrunAdi = urunAdi,
                            UrunId = urunId,
                            UrunPlu = urunPlu,
                            IskontoOran = iskontoOran,
                            IskontosuzTutar = iskontosuzTutar,
                            IskontoTutar = iskontoTutar,
                            UrunBarkod = urunBarkod,
                            KdvOran = kdvOran,
                            UrunTipi = (KalemUrunTipi)urunTipi
                        });
                        // The running total adds the unrounded amount, while each line stores a
                        // rounded one. An item of 33.335 shows as 33.34 but adds 33.335.
                        retVal.ToplamTutar += toplamTutar;
                    }
                }
                else
                {
                    // With a prescription, an item row either becomes an ordinary product line,
                    // when its invoice has no prescription record, or is folded into aggregated
                    // synthetic lines.
                    retVal.ToplamTutar = 0;
                    retVal.UrunBilgiler = new List<SatisUrunBilgi>();
                    foreach (DataRow dR in FaturaKalemler.FirstTable.Rows)
                    {
                        var urunAdi = dR["urunadi"].ToString();

                        decimal.TryParse(dR["hastafark"].ToString(), out decimal hastaUrunFark);
                        decimal.TryParse(dR["eczane_farki"].ToString(), out decimal kalemEczaneFarki);
                        decimal.TryParse(dR["kdvoran"].ToString(), out decimal kdvOran);
                        decimal.TryParse(dR["hastakatilim"].ToString(), out decimal urunHastaKatilim);
                        decimal.TryParse(dR["toplamtutar"].ToString(), out decimal toplamTutar);
                        decimal.TryParse(dR["kalemiskontotutari"].ToString(), out decimal kalemIskontoTutar);
                        int.TryParse(dR["satis_fatura_id"].ToString(), out int satisFaturaId);
                        bool.TryParse(dR["majistral_icerik"].ToString(), out bool majistralIcerik);

                        // The pharmacy difference is removed from the patient difference. A
                        // hastafark of 12 and an eczane_farki of 4 leave 8 for the
                        // price-difference line.
                        hastaUrunFark = hastaUrunFark - kalemEczaneFarki;
                        decimal kalemZemberekTutari;
                        // A negative item discount is ignored. An eczane_farki of 4 with a
                        // discount of 1 gives 3; with a discount of -2 it gives 4.
                        if (kalemIskontoTutar >= 0)
                        {
                            kalemZemberekTutari = kalemEczaneFarki - kalemIskontoTutar;
                        }
                        else
                        {
                            kalemZemberekTutari = kalemEczaneFarki;
                        }


                        // Rows flagged majistral_icerik add no line at all.
                        if (!majistralIcerik)
                        {
                            // The first prescription record with the same invoice id is used; no
                            // match means the item is listed like a non-prescription item.
                            var sBilgi = receteKatilimBilgileri.FirstOrDefault(x => x.SatisFaturaId == satisFaturaId);
                            if (sBilgi == null)
                            {
                                // These reads repeat values already taken from the same row, under
                                // separate local names.
                                var urunAdi1 = dR["urunadi"].ToString();
                                int.TryParse(dR["urunid"].ToString(), out int urunId);
                                var urunPlu = dR["urunplu"].ToString();
                                int.TryParse(dR["urunadet"].ToString(), out int urunAdet);
                                decimal.TryParse(dR["toplamtutar"].ToString(), out decimal toplamTutar1);
                                int.TryParse(dR["departmentno"].ToString(), out int deptartmentNo);
                                decimal.TryParse(dR["indirimsiztutar"].ToString(), out decimal iskontosuzTutar);
                                decimal.TryParse(dR["kdvoran"].ToString(), out decimal urunKdvOran);

                                decimal iskontoTutar = iskontosuzTutar - toplamTutar1;
                                // Uses the same discount-rate formula as the non-prescription
                                // path, with the same rate of 0 when the list price is 0.
                                decimal iskontoOran = iskontosuzTutar != 0 ? Math.Round(iskontoTutar / iskontosuzTutar * 100) : 0;
                                var urunBarkod = dR["urun_barkod"].ToString();
                                int.TryParse(dR["uruntipi"].ToString(), out int urunTipi);

                                retVal.UrunBilgiler.Add(new SatisUrunBilgi
                                {
                                    DeptartmentNo = deptartmentNo,
                                    ToplamTutar = Math.Round(toplamTutar1, 2),
                                    UrunAdet = urunAdet,
                                    UrunAdi = urunAdi1,
                                    UrunId = urunId,
                                    UrunPlu = urunPlu,
                                    IskontoOran = iskontoOran,
                                    IskontosuzTutar = iskontosuzTutar,
                                    IskontoTutar = iskontoTutar,
                                    UrunBarkod = urunBarkod,
                                    KdvOran = urunKdvOran,
                                    UrunTipi = (KalemUrunTipi)urunTipi
                                });
                            }
                            else
                            {

                                // Price-difference lines are grouped only by VAT rate, across all
                                // invoices. The first one is created, and later ones add to both
                                // ToplamTutar and IskontosuzTutar so that the line's discount
                                // stays zero.
                                if (hastaUrunFark > 0)
                                {
                                    //Ayni KDV oranına Sahip İlaç Fiyat farkı Satirlari toplanir
                                    var ilacFiyatfark = retVal.UrunBilgiler.FirstOrDefault(x => x.KdvOran == kdvOran && x.UrunTipi == KalemUrunTipi.HASTA_FARK);
                                    if (ilacFiyatfark == null)
                                    {
                                        ilacFiyatfark = CreateSatisUrunBilgi("İlaç Fiyat Farkı", KalemUrunTipi.HASTA_FARK, hastaUrunFark, kdvOran, false, "ilac_fiyat_farki");
                                        retVal.UrunBilgiler.Add(ilacFiyatfark);
                                    }
                                    else
                                    {
                                        ilacFiyatfark.ToplamTutar += hastaUrunFark;
                                        ilacFiyatfark.IskontosuzTutar += hastaUrunFark;
                                    }

                                    Log.Debug(ilacFiyatfark.ToString());

                                }

                                // Drug contribution lines are grouped by VAT rate, the in-hand
                                // flag and the invoice id in IslemNo. Keeping the invoice id is
                                // what lets IKPUyusmazlikKontrol check each invoice separately.
                                if (urunHastaKatilim > 0)
                                {
                                    //Distribütör dosyasindan gelen ecza farkı==> (1-ESNAF) + (2-SGK) toplami Eczane Farkini Eczaneden Aliyor
                                    //Eczaneye gelen bu miktar Yazarkasaya eczane farki satırı olarak fatura bilgisine eklenir 
                                    //Eğer eczacı fatura kaleminden iskonto yaptıysa  (1-ESNAF) + (2-SGK) toplami - İskonto yani Eczane Farkı > 0 tüm eczane farkne kusurat ekleniyor
                                    //Medula katilim paylari
                                    //medula_recete_katki_payi_maastan, medula_muayene_katki_payi_maastan, medula_ilac_katilim_payi_tutari_maastan,
                                    //medula_recete_katki_payi_elden, medula_muayene_katki_payi_elden, medula_ilac_katilim_payi_tutari_maastan,
                                    //medula_ilac_katilim_payi_tutari_maastan,

                                    var ilacKatilimPayi =
                                        retVal.UrunBilgiler.FirstOrDefault(x =>
                                            x.KdvOran == kdvOran && x.IkpElden == sBilgi.IkpElden && 
                                            x.UrunTipi == KalemUrunTipi.ILAC_KATILIM_PAYI 
                                            && x.IslemNo == sBilgi.SatisFaturaId
                                        );


                                    if (ilacKatilimPayi == null)
                                    {
                                        // The VAT rate is cast to int for the name. A rate of 8
                                        // paid in hand gives "ILAC KATILIM %8-Elden"; the barcode
                                        // differs between in-hand and salary-deducted payments.
                                        var urunAdi2 = $"ILAC KATILIM %{(int)kdvOran}-" + (sBilgi.IkpElden ? "Elden" : "Maastan");
                                        var ikpBarkod = sBilgi.IkpElden ? "medula_ilac_katilim_payi_tutari" : "medula_ilac_katilim_payi_tutari_maastan";
                                        ilacKatilimPayi = CreateSatisUrunBilgi(urunAdi2, KalemUrunTipi.ILAC_KATILIM_PAYI, urunHastaKatilim, kdvOran, sBilgi.IkpElden, ikpBarkod, sBilgi.SatisFaturaId);
                                        retVal.UrunBilgiler.Add(ilacKatilimPayi);
                                    }
                                    else
                                    {
                                        ilacKatilimPayi.ToplamTutar += urunHastaKatilim;
                                        ilacKatilimPayi.IskontosuzTutar += urunHastaKatilim;
                                    }
                                    Log.Debug(ilacKatilimPayi.ToString());

                                }

                                // ESNAF_PSF lines are grouped by VAT rate only, and a zero or
                                // negative amount adds nothing.
                                if (kalemZemberekTutari > 0)
                                {
                                    var ilacZemberek = retVal.UrunBilgiler.FirstOrDefault(x => x.KdvOran == kdvOran && x.UrunTipi == KalemUrunTipi.ESNAF_PSF);
                                    if (ilacZemberek == null)
                                    {
                                        var urunAdi3 = $"İlaç/Ürün %{(int)kdvOran}";
                                        ilacZemberek = CreateSatisUrunBilgi(urunAdi3, KalemUrunTipi.ESNAF_PSF, kalemZemberekTutari, kdvOran);
                                        retVal.UrunBilgiler.Add(ilacZemberek);
                                    }
                                    else
                                    {
                                        ilacZemberek.ToplamTutar += kalemZemberekTutari;
                                        ilacZemberek.IskontosuzTutar += kalemZemberekTutari;
                                    }
                                    Log.Debug(ilacZemberek.ToString());
                                }
                            }
                        }
                    }

                    // The in-hand examination and prescription contributions become single lines
                    // with VAT 0 whenever they are nonzero, negative values included.
                    if (mua != 0)
                    {
                        SatisUrunBilgi satisUrunBilgiMua = CreateSatisUrunBilgi("Mua.Kat.Payı(Elden)", KalemUrunTipi.MUA_KATILIM_PAYI, mua, 0, false, "\"medula_muayene_katki_payi_elden\"");
                        retVal.UrunBilgiler.Add(satisUrunBilgiMua);
                    }

                    if (rec != 0)
                    {
                        SatisUrunBilgi satisUrunBilgiRec = CreateSatisUrunBilgi("Reç.Kat.Payı(Elden)", KalemUrunTipi.RECETE_KATILIM_PAYI, rec, 0, false, "\"medula_recete_katki_payi_elden\"");
                        retVal.UrunBilgiler.Add(satisUrunBilgiRec);
                    }

                    // Rounding is done once, after all additions, so small amounts do not lose
                    // cents on each step. Three additions of 1.333 give 3.999, which becomes 4.00.
                    retVal.UrunBilgiler.ForEach(x => x.ToplamTutar = RoundHelper.RoundToDecimal(x.ToplamTutar, 2));
                    retVal.UrunBilgiler.ForEach(x => x.IskontosuzTutar = RoundHelper.RoundToDecimal(x.IskontosuzTutar, 2));

                    // Reconciliation runs after rounding, so it compares rounded line totals with
                    // the IkpTutar values rounded when the records were built.
                    retVal = IKPUyusmazlikKontrol(retVal, receteKatilimBilgileri);
                }
            }
            else
            {
                // This exits before payments and customer info are set.
                return null;
            }

            if (OdemeBilgileri.HasValue)
            {
                // Amounts are first summed per payment type, and then at most one line is added
                // for each type.
                retVal.OdemeBilgiler = new List<SatisOdemeBilgi>();

                decimal nakit = 0;
                decimal kk = 0;
                decimal cari = 0;
                decimal yemekCeki = 0;
                decimal kkHavale = 0;
                // The bank number of a card row is stored here so it can be attached to the single
                // card payment line.
                int posBankaNo = 0;
                int odemeTipi = 0;

                foreach (DataRow row in OdemeBilgileri.FirstTable.Rows)
                {
                    // Only the last card row's bank number is kept and applied to the card payment.
                    // Payment type codes other than 1, 2, 3, 4 and 6 are ignored.
                    int.TryParse(row["odeme_tipi"].ToString(), out odemeTipi);
                    decimal.TryParse(row["tutar"].ToString(), out decimal tutar);
                    if (odemeTipi == 1)
                    {
                        nakit += tutar;
                    }
                    else if (odemeTipi == 2)
                    {
                        kk += tutar;
                        int.TryParse(row["pos_banka_no"].ToString(), out posBankaNo);
                    }
                    else if (odemeTipi == 3)
                    {
                        cari += tutar;
                    }
                    else if (odemeTipi == 4) 
                    {
                        yemekCeki += tutar;
                    }
                    else if (odemeTipi == 6)
                    {
                        kkHavale += tutar;
                    }
                }

                // A type whose total is zero or negative adds no line. The lines are added in the
                // fixed order cash, card, account, meal voucher, card transfer, then debt.
                if (nakit > 0)
                {
                    retVal.OdemeBilgiler.Add(new SatisOdemeBilgi()
                    {
                        OdemeTipi = SatisOdemeTipi.NAKIT,
                        OdemeTutar = Math.Round(nakit, 2)
                    });
                }

                if (kk > 0)
                {
                    retVal.OdemeBilgiler.Add(new SatisOdemeBilgi()
                    {
                        OdemeTipi = SatisOdemeTipi.KREDI_KARTI,
                        OdemeTutar = Math.Round(kk, 2),
                        PosBankaNo = posBankaNo,
                    });
                }
                if (cari > 0)
                {
                    retVal.OdemeBilgiler.Add(new SatisOdemeBilgi()
                    {
                        OdemeTipi = SatisOdemeTipi.CARI,
                        OdemeTutar = Math.Round(cari, 2)
                    });
                }
                if (yemekCeki > 0)
                {
                    retVal.OdemeBilgiler.Add(new SatisOdemeBilgi()
                    {
                        OdemeTipi = SatisOdemeTipi.YEMEK_CEKI,
                        OdemeTutar = Math.Round(yemekCeki, 2)
                    });
                }
                if (kkHavale > 0)
                {
                    retVal.OdemeBilgiler.Add(new SatisOdemeBilgi()
                    {
                        OdemeTipi = SatisOdemeTipi.KREDI_KARTI_HAVALE,
                        OdemeTutar = Math.Round(kkHavale, 2)
                    });
                }

                // Outstanding debt is listed only on receipts without a prescription.
                if (!retVal.Receteli)
                {
                    if (VeresiyeBilgi.HasValue)
                    {
                        // Only the first debt row is read. A DBNull value fails to parse and
                        // leaves borc at 0, so no debt line is added.
                        decimal.TryParse(VeresiyeBilgi.FirstTable.Rows[0]["kalan_borc"] != null ? VeresiyeBilgi.FirstTable.Rows[0]["kalan_borc"].ToString() : "0",
                            out decimal borc);
                        if (borc > 0)
                        {
                            retVal.OdemeBilgiler.Add(new SatisOdemeBilgi()
                            {
                                OdemeTipi = SatisOdemeTipi.VERESIYE,
                                OdemeTutar = Math.Round(borc, 2)
                            });
                        }
                    }
                }
            }
            // The account is looked up again here to choose which customer details go on the
            // receipt.
            var cariView = CariSelector.CariById(cariID);
            InvoiceCustomerInfo invoiceCustomerInfo = new InvoiceCustomerInfo();
            // Accounts with cari_tipi 6 get institution details from the first KurumBilgi row. The
            // integer casts below need those columns to hold ints.
            if (cariView?.cari_tipi == 6) //Sadece Kurumlarda müşteri bilgileri gönderilir.
            {
                invoiceCustomerInfo.id = (int)KurumBilgi.FirstTable.Rows[0]["id"];
                invoiceCustomerInfo.VknTckn = KurumBilgi.FirstTable.Rows[0]["vergino"].ToString();
                invoiceCustomerInfo.Title = KurumBilgi.FirstTable.Rows[0]["kurumadi"].ToString();
                invoiceCustomerInfo.TaxAdministration = KurumBilgi.FirstTable.Rows[0]["vergidairesi"].ToString();
                invoiceCustomerInfo.Country = "TÜRKİYE";
                invoiceCustomerInfo.CitySubdivisionName = KurumBilgi.FirstTable.Rows[0]["ilce_adi"].ToString();
                // il_kodu is matched against the numeric ids in Iller.IlListesi; a code with no
                // match leaves City null.
                if (!string.IsNullOrWhiteSpace(KurumBilgi.FirstTable.Rows[0]["il_kodu"].ToString()))
                    invoiceCustomerInfo.City = Iller.IlListesi.FirstOrDefault(x => int.Parse(x.id) == (int)KurumBilgi.FirstTable.Rows[0]["il_kodu"])?.il_adi;
                else
                    invoiceCustomerInfo.City = "";

                invoiceCustomerInfo.Telephone = KurumBilgi.FirstTable.Rows[0]["tel1"].ToString();
                invoiceCustomerInfo.Telefax = KurumBilgi.FirstTable.Rows[0]["fax"].ToString();
                invoiceCustomerInfo.ElectronicMail = KurumBilgi.FirstTable.Rows[0]["eposta"].ToString();
                invoiceCustomerInfo.StreetName = KurumBilgi.FirstTable.Rows[0]["adres"].ToString();
                invoiceCustomerInfo.Name = KurumBilgi.FirstTable.Rows[0]["yetkili_ad"].ToString();
                invoiceCustomerInfo.Surname = KurumBilgi.FirstTable.Rows[0]["yetkili_soyad"].ToString();
                // bu isyerine müşteri tipi EczaciPOS tarafında 6'ya set ediliyor.
                // Burada isyeri olduğu için 6 göndermekte sorun bulunmuyor.
                // Ki mobilde 6 isyeri anlamına gelir  
                invoiceCustomerInfo.tipi = 6;
            }
            else if (cariView == null || cariView?.cari_tipi == 5)
            {
                // A missing account, or one with cari_tipi 5, gets patient details when any are
                // present. Other account types get an empty InvoiceCustomerInfo.
                if (HastaBilgi.HasValue)
                {
                    invoiceCustomerInfo.id = (int)HastaBilgi.FirstTable.Rows[0]["id"];
                    invoiceCustomerInfo.VknTckn = HastaBilgi.FirstTable.Rows[0]["tckn"].ToString();
                    invoiceCustomerInfo.Name = HastaBilgi.FirstTable.Rows[0]["adi"].ToString();
                    invoiceCustomerInfo.Surname = HastaBilgi.FirstTable.Rows[0]["soyadi"].ToString();
                    invoiceCustomerInfo.City = HastaBilgi.FirstTable.Rows[0]["sehir"].ToString();
                    invoiceCustomerInfo.CitySubdivisionName = HastaBilgi.FirstTable.Rows[0]["ilce"].ToString();
                    invoiceCustomerInfo.ElectronicMail = HastaBilgi.FirstTable.Rows[0]["email"].ToString();
                    invoiceCustomerInfo.tipi = 5;
                }
            }
            // The customer info is always set, even when it is empty.
            retVal.CustomerInfo = invoiceCustomerInfo;
            return retVal;
        }

        /// <summary>
        /// Throws RALSARELException when the contribution totals cannot be brought into agreement.
        /// The caller reports that exception's message to the user.
        /// </summary>
        private static ReceiptData IKPUyusmazlikKontrol(ReceiptData receiptData, List<EczaciPOSSatisReceteDurumBilgi> receteKatilimBilgileri)
        {
            // Stays empty unless the totals disagree. In that case it is stored on the receipt as
            // TrackerMessage.
            string trackingMessage = string.Empty;

            // The line totals for drug contributions are compared with the summed record amounts;
            // when they are equal, the receipt is returned unchanged.
            if (receiptData.UrunBilgiler
                        .Where(x => x.UrunTipi == KalemUrunTipi.ILAC_KATILIM_PAYI).Sum(x => x.ToplamTutar) != receteKatilimBilgileri.Sum(x => x.IkpTutar))
            {
                // The message reports IskontosuzTutar, which can differ from ToplamTutar, the
                // value the check above compares.
                trackingMessage = $"receteKatilimBilgi.IKP = {receteKatilimBilgileri.Sum(x => x.IkpTutar)}" +
                                  $" Satış Fatura No = {receiptData.SatisNoBilgi()} olan " +
                                  $" ürünlerin toplam IKP Tutarı = {receiptData.UrunBilgiler.Where(x => x.UrunTipi == KalemUrunTipi.ILAC_KATILIM_PAYI).Sum(x => x.IskontosuzTutar)}";
                receiptData.TrackerMessage = trackingMessage;
                // With several records, each invoice is reconciled on its own. Exactly one
                // matching line is overwritten with the record's amount. Zero or several lines
                // must already add up to it, or an exception is thrown. Example: a record of 10
                // with an in-hand line of 4 and a salary-deducted line of 5 gives 9 against 10, so
                // it throws.
                if (receteKatilimBilgileri.Count() > 1)
                {
                    foreach (var receteKatilimBilgi in receteKatilimBilgileri)
                    {
                        if (receiptData.UrunBilgiler
                              .Where(x => x.UrunTipi == KalemUrunTipi.ILAC_KATILIM_PAYI && x.IslemNo == receteKatilimBilgi.SatisFaturaId).Count() == 1)
                        {
                            receiptData.UrunBilgiler.ForEach(x =>
                            {
                                if (x.UrunTipi == KalemUrunTipi.ILAC_KATILIM_PAYI && x.IslemNo == receteKatilimBilgi.SatisFaturaId)
                                {
                                    // Both fields are set to the same value so the line keeps a
                                    // discount of zero.
                                    x.ToplamTutar = x.IskontosuzTutar = receteKatilimBilgi.IkpTutar;
                                }
                            });
                        }
                        else if (receiptData.UrunBilgiler
                            .Where(x => x.UrunTipi == KalemUrunTipi.ILAC_KATILIM_PAYI && x.IslemNo == receteKatilimBilgi.SatisFaturaId)
                            .Sum(x => x.IskontosuzTutar) != receteKatilimBilgi.IkpTutar)
                        {
                            throw new RALSARELException("Katkı payı toplamları uyuşmuyor. Lütfen teknik desteğe bildiriniz.");
                        }
                        // This is logged after any overwrite, so the total shown is the adjusted
                        // one.
                        Log.Info($"receteKatilimBilgi.IKP = {receteKatilimBilgi.IkpTutar}" +
                                 $"   işlem Id = {receteKatilimBilgi.SatisFaturaId}" +
                                 $" olan " +
                                 $" ürünlerin toplam IKP Tutarı = {receiptData.UrunBilgiler.Where(x => x.UrunTipi == KalemUrunTipi.ILAC_KATILIM_PAYI && x.IslemNo == receteKatilimBilgi.SatisFaturaId).Sum(x => x.IskontosuzTutar)}");

                    }
                }
                else if (receiptData.UrunBilgiler
                    .Where(x => x.UrunTipi == KalemUrunTipi.ILAC_KATILIM_PAYI).Count() == 1)
                {
                    receiptData.UrunBilgiler.ForEach(x =>
                    {
                        if (x.UrunTipi == KalemUrunTipi.ILAC_KATILIM_PAYI)
                        {
                            x.ToplamTutar = x.IskontosuzTutar = receteKatilimBilgileri.Sum(y => y.IkpTutar);
                        }
                    });

                }
                else
                {
                    throw new RALSARELException("Katkı payı toplamları uyuşmuyor. Lütfen teknik desteğe bildiriniz.");
                }
            }

            return receiptData;
        }


        /// <summary>
        /// Builds a synthetic receipt line with UrunId -1, a quantity of 1, and ToplamTutar equal
        /// to IskontosuzTutar, so its discount is zero. The aggregating callers keep that true by
        /// adding to both fields. islemNo defaults to 0 for lines that are not tied to one invoice.
        /// </summary>
        private static SatisUrunBilgi CreateSatisUrunBilgi(string urunAdi, KalemUrunTipi urunTipi, decimal tutar, decimal kdvOran, bool ikpElden = false, string urunBarkod = "", int islemNo = 0)
        {
            return new SatisUrunBilgi
            {
                UrunId = -1,
                ToplamTutar = tutar,
                IskontosuzTutar = tutar,
                UrunAdet = 1,
                UrunAdi = urunAdi,
                UrunTipi = urunTipi,
                KdvOran = kdvOran,
                IkpElden = ikpElden,
                UrunBarkod = urunBarkod,
                IslemNo = islemNo
            };

        }
    }
}
