/*
 * Builds the cash-register receipt data for a sale invoice, or only marks the invoice as sent to
 * the register when no receipt data is requested. ExecuteTransaction runs one database function
 * per data set on a single command executer: header rows, line items, payments, prescription rows,
 * patient and debt. GetReceiptData then turns those result bags into ReceiptData, with discount
 * totals, product lines, payment totals per type and the TCKN. For prescription sales,
 * IKPUyusmazlikKontrol reconciles the Ikp lines against the per-invoice contribution amounts and
 * throws RALSARELException when they cannot be aligned; ExecuteTransaction turns any exception
 * into a failed response instead of rethrowing.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Settings;
using RALSAREL.Common.Exceptions;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Yazarkasa;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Reflection;
using System.Data;
using RALSAREL.Common.Objects.Logs;

using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;


namespace RALSAREL.Business.Transactions.Yazarkasa
{
    public class YazarkasaSendSellTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Static logger shared by every instance; it records caught errors, the grouped
        /// prescription lines and the reconciliation details.
        /// </summary>
        private static readonly RalsarelLogger Log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The two flag branches are exclusive because GetReceiptData is read twice and never
        /// changed: either the sent-marking call runs and no ResultData is set, or the receipt is
        /// built into ResultData. Every exception thrown inside is caught, so callers read
        /// IsTransactionSuccess and ErrorMessageText rather than handling exceptions.
        /// </summary>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            YazarkasaSendSellRequest request = RequestMessage as YazarkasaSendSellRequest;

            YazarkasaSendSellResponse returnValue = new YazarkasaSendSellResponse();

            // A single executer serves every query in this call, both the sent-marking call and
            // the six receipt queries.
            ICommandExecuter sqlCommander = Build.GetCommandExecuter(true);

            try
            {
                // When receipt data is not requested, the call only marks the sale as sent to the
                // register.
                if (!request.GetReceiptData)
                {

                    ParameterBag parameters = new ParameterBag();
                    parameters.AddNewParameter("_satis_fatura_id", request.SatisFaturaId);
                    sqlCommander.ExecuteSpReader("fun_satis_fatura_yazarkasa_gonder", parameters);
                    // Success is set once the function call returns without throwing; the returned
                    // bag is not inspected.
                    returnValue.IsTransactionSuccess = true;


                }

                if (request.GetReceiptData)
                {

                    // The receipt starts from the request's device, receipt type and info data
                    // with status Default; GetReceiptData later adds the computed fields to this
                    // same object.
                    ReceiptData retVal = new ReceiptData();
                    retVal.SelectedDeviceId = request.PosId;
                    retVal.YazarkasaDurum = YazarkasaFisHataDurumu.Default;
                    retVal.ReceiptType = request.ReceiptType;
                    retVal.infoReceipt = request.InfoReceiptData;
                    ParameterBag parameters = new ParameterBag();
                    parameters.AddNewParameter("_satis_fatura_id", request.SatisFaturaId);
                    // The header bag is fetched first because its first row decides whether a
                    // type-0 receipt is an already-cancelled sale. It is also passed to
                    // GetReceiptData as SatisOzetBilgi. An empty header table makes Rows[0] throw,
                    // which ends in the generic catch with the fixed error text.
                    var posFatura = sqlCommander.ExecuteSpReader("fun_satis_pos_fatura_getir", parameters);
                    if (request.ReceiptType == 0)
                    {
                        var yazarkasaNo = posFatura.FirstTable.Rows[0]["yazarkasa_no"].ToString();
                        // A register number other than empty or "-" marks the sale as cancelled.
                        // This only happens for receipt type 0; other types keep the Default
                        // status here.
                        if (!string.IsNullOrEmpty(yazarkasaNo) && yazarkasaNo != "-")
                            retVal.YazarkasaDurum = YazarkasaFisHataDurumu.IptalEdilmisSatis;
                    }

                    // Each query gets its own ParameterBag carrying the same invoice id.
                    parameters = new ParameterBag();
                    parameters.AddNewParameter("_satis_fatura_id", request.SatisFaturaId);
                    var faturaKalemler = sqlCommander.ExecuteSpReader("fun_satis_pos_kalem_bilgi_getir", parameters);

                    parameters = new ParameterBag();
                    parameters.AddNewParameter("_satis_fatura_id", request.SatisFaturaId);
                    var odemeBilgileri = sqlCommander.ExecuteSpReader("fun_satis_pos_odeme_bilgi_getir", parameters);

                    parameters = new ParameterBag();
                    parameters.AddNewParameter("_satis_fatura_id", request.SatisFaturaId);
                    var receteBilgileri = sqlCommander.ExecuteSpReader("fun_satis_pos_recete_bilgi_getir", parameters);

                    parameters = new ParameterBag();
                    parameters.AddNewParameter("_satis_fatura_id", request.SatisFaturaId);
                    var hastaBilgi = sqlCommander.ExecuteSpReader("fun_satis_pos_hasta_bilgi_getir", parameters);

                    parameters = new ParameterBag();
                    parameters.AddNewParameter("_satis_fatura_id", request.SatisFaturaId);
                    var veresiyeBilgi = sqlCommander.ExecuteSpReader("fun_satis_pos_borc_bilgi_getir", parameters);

                    // For a cancelled sale GetReceiptData is skipped, so ResultData carries only
                    // the request fields and the IptalEdilmisSatis status.
                    if (retVal.YazarkasaDurum != YazarkasaFisHataDurumu.IptalEdilmisSatis)
                        retVal = GetReceiptData(faturaKalemler, posFatura, odemeBilgileri, receteBilgileri, hastaBilgi, veresiyeBilgi, retVal);

                    if (retVal?.OdemeBilgiler != null)
                    {


                        if (retVal.OdemeBilgiler.Sum(x => x.OdemeTutar) == 0m)
                        {
                            if (!retVal.Receteli
                                || retVal.UrunBilgiler.Where(x => x.ToplamTutar > 0m).Count() <= 0) //Sadece barkod ödeme, tüm ürünlerde katkı payı 0 
                                retVal.YazarkasaDurum = YazarkasaFisHataDurumu.GuncelleYRTest;
                        }
                        // Change is copied only when it is positive and a payment list exists.
                        if (request.ParaUstu > 0m)
                            retVal.ParaUstu = request.ParaUstu;
                    }

                    returnValue.ResultData = retVal;
                    returnValue.IsTransactionSuccess = true;
                }
            }
            catch (RALSARELException ex)
            {
                // RALSARELException messages, such as the contribution mismatch from
                // IKPUyusmazlikKontrol, reach the caller as ErrorMessageText. The catch below
                // replaces any other exception's message with a fixed text.
                Log.Error("Yazar kasa işlemlerinde hata oluştu:", ex);

                returnValue.IsTransactionSuccess = false;
                returnValue.ErrorMessageText = ex.Message;
            }
            catch (Exception ex)
            {
                Log.Error("Yazar kasa işlemlerinde hata oluştu:", ex);

                returnValue.IsTransactionSuccess = false;
                returnValue.ErrorMessageText = "Fiş hesaplamaları sırasında bir hata oluştu. Lütfen teknik desteğe bildirin.";
            }

            return returnValue;
        }

        /// <summary>
        /// Fills retVal in a fixed order: header, items, payments, debt, patient. The header pass
        /// must come first, because it sets retVal.Receteli, which chooses the item path, and fills
        /// receteKatilimBilgileri, which the prescription item path and the reconciliation depend
        /// on. When FaturaKalemler has no value the method returns null, even though header fields
        /// were already written to retVal.
        /// </summary>
        private static ReceiptData GetReceiptData(ResultBag FaturaKalemler, ResultBag SatisOzetBilgi, ResultBag OdemeBilgileri, ResultBag ReceteBilgi, ResultBag HastaBilgi, ResultBag VeresiyeBilgi, ReceiptData retVal)
        {
            // These totals accumulate across the header loop and the prescription loop; all start
            // at zero, so a sale without prescription rows contributes nothing from the
            // prescription fields.
            decimal ikpTutar = 0m, fiyatFarkTutar = 0m, muaKatilimTutar = 0m, recKatilimTutar = 0m, indirimOran = 0m, indirimTutar = 0m;
            List<SatisReceteDurumBilgi> receteKatilimBilgileri = new List<SatisReceteDurumBilgi>();
            if (SatisOzetBilgi.HasValue)
            {
                decimal toplamTutarIskSiz = 0m;
                decimal toplamTutar = 0m;
                bool receteli = false;
                bool satisRecetesi = false;

                List<int> islemNoList = new List<int>();
                // Each header row is one invoice id. Receteli is an OR across rows, so a single
                // prescription row makes the whole receipt a prescription receipt. Discount and
                // gross amounts are summed only from non-prescription rows. Example: a plain row
                // with discount 2.50, rate 10 and gross 25.00, plus a prescription row, gives
                // indirimTutar 2.50, indirimOran 10 and toplamTutarIskSiz 25.00.
                for (int i = 0; i < SatisOzetBilgi.FirstTable.Rows.Count; i++)
                {
                    // A value that does not parse leaves satisRecetesi false, so that row counts
                    // as non-prescription.
                    bool.TryParse(SatisOzetBilgi.FirstTable.Rows[i]["receteli"].ToString(), out satisRecetesi);
                    receteli |= satisRecetesi;
                    int islemNo;
                    int.TryParse(SatisOzetBilgi.FirstTable.Rows[i]["id"].ToString(), out islemNo);
                    islemNoList.Add(int.Parse(SatisOzetBilgi.FirstTable.Rows[i]["id"].ToString()));
                    if (!satisRecetesi)
                    {
                        decimal iskTutar;
                        decimal.TryParse(SatisOzetBilgi.FirstTable.Rows[i]["satis_tutar_iskonto"].ToString(), out iskTutar);
                        decimal iskOran;
                        decimal.TryParse(SatisOzetBilgi.FirstTable.Rows[i]["satis_oran_iskonto"].ToString(), out iskOran);

                        // Each row's rate is rounded and added, not averaged; two plain rows with
                        // rates 10 and 5 give IndirimOran 15.
                        indirimOran += decimal.Round(iskOran, 2);
                        indirimTutar += decimal.Round(iskTutar, 2);
                        decimal toplamTutarIsk;
                        decimal.TryParse(SatisOzetBilgi.FirstTable.Rows[i]["toplam_brut_fiyat"].ToString(), out toplamTutarIsk);
                        toplamTutarIskSiz += decimal.Round(toplamTutarIsk, 2);

                    }
                }

                // Every header id goes into the operation info, tagged with the SatisIptal type.
                retVal.FisIslemBilgi = new FisIslemBilgi(islemNoList, FisIslemTipi.SatisIptal);

                if (receteli)
                {

                    // For prescription sales the four contribution amounts are summed over every
                    // prescription row. Each row also becomes one SatisReceteDurumBilgi, whose
                    // invoice id, IkpElden flag and IkpTutar drive both the grouping of item lines
                    // and the reconciliation.
                    retVal.Receteli = true;
                    if (ReceteBilgi.FirstTable.Rows.Count > 0)
                    {
                        for (int i = 0; i < ReceteBilgi.FirstTable.Rows.Count; i++)
                        {
                            decimal ikp = 0, fiyatFarki = 0, muaKatilimPayiElden = 0, recKatilimPayiElden = 0;
                            bool ikpElden = false;
                            int satisFaturaId = 0;
                            decimal.TryParse(ReceteBilgi.FirstTable.Rows[i]["il_katki_payi"].ToString(), out ikp);
                            decimal.TryParse(ReceteBilgi.FirstTable.Rows[i]["fiyat_farki"].ToString(), out fiyatFarki);
                            decimal.TryParse(ReceteBilgi.FirstTable.Rows[i]["mua_kat_payi_elden"].ToString(), out muaKatilimPayiElden);
                            decimal.TryParse(ReceteBilgi.FirstTable.Rows[i]["rec_kat_payi_elden"].ToString(), out recKatilimPayiElden);
                            fiyatFarkTutar += fiyatFarki;
                            ikpTutar += ikp;
                            muaKatilimTutar += muaKatilimPayiElden;
                            recKatilimTutar += recKatilimPayiElden;

                            bool.TryParse(ReceteBilgi.FirstTable.Rows[i]["ilac_katilim_payi_elden"].ToString(), out ikpElden);
                            int.TryParse(ReceteBilgi.FirstTable.Rows[i]["fatura_id"].ToString(), out satisFaturaId);
                            // The per-invoice IkpTutar is rounded to two places here, while
                            // ikpTutar above accumulates the unrounded value.
                            receteKatilimBilgileri.Add(new SatisReceteDurumBilgi() { IkpElden = ikpElden, SatisFaturaId = satisFaturaId, IkpTutar = RoundHelper.RoundToDecimal(ikp, 2) });

                        }
                    }
                    // toplamTutar is non-zero only for prescription sales; for plain sales it
                    // stays 0.
                    toplamTutar = fiyatFarkTutar + ikpTutar + muaKatilimTutar + recKatilimTutar;

                }

                retVal.IndirimTutar = indirimTutar;
                retVal.IndirimOran = indirimOran;
                // The amount before discount adds the plain gross, the prescription amounts and
                // the discount. Example: 25.00 + 0 + 2.50 = 27.50.
                retVal.IndirimOncesiTutar = decimal.Round(toplamTutarIskSiz + toplamTutar + indirimTutar, 2);
            }


            if (FaturaKalemler.HasValue)
            {

                // Plain sales get one product line per item row. ToplamTutar is reset first, so it
                // equals the sum of this bag's rows.
                if (!retVal.Receteli)
                {
                    retVal.ToplamTutar = 0;
                    retVal.UrunBilgiler = new List<SatisUrunBilgi>();
                    foreach (DataRow dr in FaturaKalemler.FirstTable.Rows)
                    {

                        string urunAdi = dr["urunadi"].ToString();
                        int urunId;
                        int.TryParse(dr["urunid"].ToString(), out urunId);
                        string urunPlu = dr["urunplu"].ToString();
                        int urunAdet;
                        int.TryParse(dr["urunadet"].ToString(), out urunAdet);
                        decimal toplamTutarDr;
                        decimal.TryParse(dr["toplamtutar"].ToString(), out toplamTutarDr);
                        int departmentNo;
                        int.TryParse(dr["departmentno"].ToString(), out departmentNo);

                        decimal toplamTutarIskSiz;
                        decimal.TryParse(dr["indirimsiztutar"].ToString(), out toplamTutarIskSiz);
                        // The undiscounted amount is rounded before the discount is derived, so
                        // the discount is the difference of two two-place values.
                        toplamTutarIskSiz = RoundHelper.RoundToDecimal(toplamTutarIskSiz, 2);
                        decimal kdvOran;
                        decimal.TryParse(dr["kdvoran"].ToString(), out kdvOran);

                        // Example: indirimsiztutar 40.00 and toplamtutar 36.00 give a discount of
                        // 4.00 and a rate of 4.00 / 40.00 * 100 = 10. The rate is rounded to a
                        // whole number using decimal.Round's default midpoint-to-even rule.
                        decimal iskontoTutar = toplamTutarIskSiz - decimal.Round(toplamTutarDr, 2);
                        decimal iskontoOran = decimal.Round((iskontoTutar / toplamTutarIskSiz) * 100);
                        string barkod = dr["urun_barkod"].ToString();
                        int urunTipiint;
                        int.TryParse(dr["uruntipi"].ToString(), out urunTipiint);
                        retVal.UrunBilgiler.Add(new SatisUrunBilgi()
                        {
                            DeptartmentNo = departmentNo,
                            ToplamTutar = decimal.Round(toplamTutarDr, 2),
                            UrunAdet = urunAdet,
                            UrunAdi = urunAdi,
                            UrunId = urunId,
                            UrunPlu = urunPlu,
                            IskontoOran = iskontoOran,
                            IskontosuzTutar = toplamTutarIskSiz,
                            IskontoTutar = iskontoTutar,
                            UrunBarkod = barkod,
                            KdvOran = kdvOran,
                            UrunTipi = (KalemUrunTipi)urunTipiint,
                        });

                        // The receipt total adds the unrounded row total, while each line stores
                        // the rounded one.
                        retVal.ToplamTutar += toplamTutarDr;


                    }
                }


                else//Reçeteli ürün
                {

                    // Prescription items are handled per row. Rows with majistral_icerik true add
                    // no line at all. Rows whose satis_fatura_id has no contribution entry become
                    // ordinary product lines. The remaining rows are split into up to three
                    // grouped lines: price difference, drug contribution and neutral product.
                    retVal.ToplamTutar = 0;
                    retVal.UrunBilgiler = new List<SatisUrunBilgi>();
                    foreach (DataRow dr in FaturaKalemler.FirstTable.Rows)
                    {
                        string urunAdi = dr["urunadi"].ToString();

                        decimal hastaFark, eczaneFark, kdvOran, hastaKatilim, kalemTutar, kalemIskonto;
                        decimal.TryParse(dr["hastafark"].ToString(), out hastaFark);
                        decimal.TryParse(dr["eczane_farki"].ToString(), out eczaneFark);
                        decimal.TryParse(dr["kdvoran"].ToString(), out kdvOran);
                        decimal.TryParse(dr["hastakatilim"].ToString(), out hastaKatilim);
                        decimal.TryParse(dr["toplamtutar"].ToString(), out kalemTutar);
                        decimal.TryParse(dr["kalemiskontotutari"].ToString(), out kalemIskonto);
                        int islemNo;
                        int.TryParse(dr["satis_fatura_id"].ToString(), out islemNo);

                        bool majistralIcerik;
                        bool.TryParse(dr["majistral_icerik"].ToString(), out majistralIcerik);

                        // The patient difference excludes the pharmacy difference, and a
                        // non-negative item discount comes off the pharmacy part. Example:
                        // hastafark 10, eczane_farki 4 and kalemiskontotutari 1 give hastaFark 6
                        // and eczaneFarkIskonto 3. A negative discount leaves eczaneFarkIskonto at
                        // 4.
                        hastaFark -= eczaneFark;
                        decimal eczaneFarkIskonto;
                        if (kalemIskonto >= 0)
                            eczaneFarkIskonto = eczaneFark - kalemIskonto;
                        else
                            eczaneFarkIskonto = eczaneFark;



                        if (majistralIcerik == false)
                        {
                            // Matches the row's invoice id against the entries built from the
                            // prescription rows; when ids repeat, the first entry wins.
                            var satisFatura = receteKatilimBilgileri.FirstOrDefault(x => x.SatisFaturaId == islemNo);
                            if (satisFatura == null)
                            {
                                string urunAdiElseSatirAlma = dr["urunadi"].ToString();
                                int urunIdElseSatirAlma;
                                int.TryParse(dr["urunid"].ToString(), out urunIdElseSatirAlma);
                                string urunPluElseSatirAlma = dr["urunplu"].ToString();
                                int urunAdetElseSatirAlma;
                                int.TryParse(dr["urunadet"].ToString(), out urunAdetElseSatirAlma);
                                decimal toplamTutarDrElseSatirAlma;
                                decimal.TryParse(dr["toplamtutar"].ToString(), out toplamTutarDrElseSatirAlma);
                                int departmentNoElseSatirAlma;
                                int.TryParse(dr["departmentno"].ToString(), out departmentNoElseSatirAlma);
                                decimal toplamTutarIskSizElseSatirAlma;
                                decimal.TryParse(dr["indirimsiztutar"].ToString(), out toplamTutarIskSizElseSatirAlma);

                                decimal kdvOranElseSatirAlma;
                                decimal.TryParse(dr["kdvoran"].ToString(), out kdvOranElseSatirAlma);
                                // Unlike the plain path, the undiscounted amount is not rounded
                                // before the discount is taken. The pass at 394-395 later rounds
                                // ToplamTutar and IskontosuzTutar but not IskontoTutar.
                                decimal iskontoTutarElseSatirAlma = toplamTutarIskSizElseSatirAlma - toplamTutarDrElseSatirAlma;
                                decimal iskontoOranElseSatirAlma = decimal.Round((iskontoTutarElseSatirAlma / toplamTutarIskSizElseSatirAlma) * 100);
                                string barkodElseSatirAlma = dr["urun_barkod"].ToString();

                                int urunTipiintElseSatirAlma;
                                int.TryParse(dr["uruntipi"].ToString(), out urunTipiintElseSatirAlma);


                                retVal.UrunBilgiler.Add(new SatisUrunBilgi()
                                {
                                    DeptartmentNo = departmentNoElseSatirAlma,
                                    ToplamTutar = decimal.Round(toplamTutarDrElseSatirAlma, 2),
                                    UrunAdet = urunAdetElseSatirAlma,
                                    UrunAdi = urunAdiElseSatirAlma,
                                    UrunId = urunIdElseSatirAlma,
                                    UrunPlu = urunPluElseSatirAlma,
                                    IskontoOran = iskontoOranElseSatirAlma,
                                    IskontosuzTutar = toplamTutarIskSizElseSatirAlma,
                                    IskontoTutar = iskontoTutarElseSatirAlma,
                                    UrunBarkod = barkodElseSatirAlma,
                                    KdvOran = kdvOranElseSatirAlma,
                                    UrunTipi = (KalemUrunTipi)urunTipiintElseSatirAlma,
                                });

                            }
                            else
                            {


                                #region Farkların ekleme
                                // Each part is added only when positive. An existing line with the
                                // same key absorbs the amount into both ToplamTutar and
                                // IskontosuzTutar, which keeps them equal. When a new line is
                                // created, its IslemNo is the invoice of the first row that
                                // contributed.
                                if (hastaFark > 0)
                                {
                                    // Price-difference lines are keyed by KDV rate only, so rows
                                    // from different invoices with the same rate share one line.
                                    var satisUrunRxFarki = retVal.UrunBilgiler.FirstOrDefault(x => x.KdvOran == kdvOran && x.UrunTipi == KalemUrunTipi.RxFarki);
                                    if (satisUrunRxFarki == null)
                                    {
                                        // The (int) cast truncates the rate for the name, so a
                                        // rate of 8.00 gives "FIYAT FARKI %8".
                                        satisUrunRxFarki = CreateSatisUrunBilgi(string.Format("FIYAT FARKI %{0}", (int)kdvOran), KalemUrunTipi.RxFarki, hastaFark, kdvOran, islemNo: satisFatura.SatisFaturaId);
                                        retVal.UrunBilgiler.Add(satisUrunRxFarki);
                                    }
                                    else
                                    {
                                        satisUrunRxFarki.ToplamTutar += hastaFark;
                                        satisUrunRxFarki.IskontosuzTutar += hastaFark;
                                    }
                                    Log.Debug(satisUrunRxFarki.ToString());
                                }
                                if (hastaKatilim > 0)
                                {
                                    // Contribution lines are keyed by KDV rate, IkpElden and
                                    // invoice id. Each invoice therefore keeps its own line, which
                                    // the reconciliation relies on when it matches lines by
                                    // IslemNo.
                                    var satisUrunIKP = retVal.UrunBilgiler.FirstOrDefault(x => x.KdvOran == kdvOran && x.IkpElden == satisFatura.IkpElden && x.UrunTipi == KalemUrunTipi.Ikp&&x.IslemNo== satisFatura.SatisFaturaId);
                                    if (satisUrunIKP == null)
                                    {
                                        satisUrunIKP = CreateSatisUrunBilgi(string.Format("ILAC KATILIM %{0}-", (int)kdvOran) + (satisFatura.IkpElden ? "Elden" : "Maastan"), KalemUrunTipi.Ikp, hastaKatilim, kdvOran, satisFatura.IkpElden, satisFatura.SatisFaturaId);
                                        retVal.UrunBilgiler.Add(satisUrunIKP);
                                    }
                                    else
                                    {
                                        satisUrunIKP.ToplamTutar += hastaKatilim;
                                        satisUrunIKP.IskontosuzTutar += hastaKatilim;
                                    }
                                    Log.Debug(satisUrunIKP.ToString());
                                }
                                if (eczaneFarkIskonto > 0)
                                {
                                    // Neutral product lines are keyed by KDV rate only, like the
                                    // price-difference lines; IkpElden is fixed to false.
                                    var satisUrunNotrKdv = retVal.UrunBilgiler.FirstOrDefault(x => x.KdvOran == kdvOran && x.UrunTipi == KalemUrunTipi.NotrUrun);
                                    if (satisUrunNotrKdv == null)
                                    {
                                        satisUrunNotrKdv = CreateSatisUrunBilgi(string.Format("İlaç/Ürün %{0}", (int)kdvOran), KalemUrunTipi.NotrUrun, eczaneFarkIskonto, kdvOran, false, satisFatura.SatisFaturaId);
                                        retVal.UrunBilgiler.Add(satisUrunNotrKdv);
                                    }
                                    else
                                    {
                                        satisUrunNotrKdv.ToplamTutar += eczaneFarkIskonto;
                                        satisUrunNotrKdv.IskontosuzTutar += eczaneFarkIskonto;
                                    }
                                    Log.Debug(satisUrunNotrKdv.ToString());
                                }
                                #endregion
                            }
                        }


                    }

                    //Muayene ve reçete katkı payı için ürünler
                    if (muaKatilimTutar != 0m)
                        retVal.UrunBilgiler.Add(CreateSatisUrunBilgi("MUAYENEUCRET", KalemUrunTipi.MuayeneUcreti, muaKatilimTutar, 0m));

                    // Added once after all rows, with KDV 0 and IslemNo 0, from totals summed over
                    // every prescription row. A zero total adds no line.
                    if (recKatilimTutar != 0m)
                        retVal.UrunBilgiler.Add(CreateSatisUrunBilgi("RECETEKATKIPAY", KalemUrunTipi.ReceteKatkıPayı, recKatilimTutar, 0m));

                    // Rounding runs after all accumulation, so each grouped line is rounded once
                    // rather than per contributing row.
                    retVal.UrunBilgiler.ForEach(x => x.ToplamTutar = x.ToplamTutar.RoundToDecimal(2));//Toplam tutar Iskontosuz Tutar gibi yuvarla
                    retVal.UrunBilgiler.ForEach(x => x.IskontosuzTutar = x.IskontosuzTutar.RoundToDecimal(2));//Toplam tutar Iskontosuz Tutar gibi yuvarla

                    // Runs only on the prescription path. It may overwrite Ikp line amounts or
                    // throw RALSARELException, which ExecuteTransaction reports as a failed
                    // response.
                    retVal = IKPUyusmazlikKontrol(retVal, receteKatilimBilgileri);


                }
            }

            else
            {
                return null;
            }

            // Payment rows are summed per odeme_tipi code: 1 Nakit, 2 Pos, 3 Veresiye, 4 Promosyon
            // and 6 Havale. Any other code, including 0 from a failed parse, is ignored. A type is
            // listed only when its sum is positive, in the fixed order Nakit, Pos, Veresiye,
            // Promosyon, Havale, followed by KalanBorc.
            if (OdemeBilgileri.HasValue)
            {
                retVal.OdemeBilgiler = new List<SatisOdemeBilgi>();

                decimal nakitTutari = 0m, posTutari = 0m, veresiyeTutari = 0m, promosyonTutari = 0m, havaleTutari = 0m;

                int pos_banka_no = 0;
                int odeme_tipi = 0;
                foreach (DataRow dr in OdemeBilgileri.FirstTable.Rows)
                {
                    int.TryParse(dr["odeme_tipi"].ToString(), out odeme_tipi);
                    decimal Tutar;
                    decimal.TryParse(dr["tutar"].ToString(), out Tutar);
                    if (odeme_tipi == 1)

                        nakitTutari += Tutar;


                    else if (odeme_tipi == 2)
                    {
                        posTutari += Tutar;
                        // The bank number is taken from the last card payment row.
                        int.TryParse(dr["pos_banka_no"].ToString(), out pos_banka_no);
                    }


                    else if (odeme_tipi == 3)
                        veresiyeTutari += Tutar;



                    else if (odeme_tipi == 4)

                        promosyonTutari += Tutar;

                    else if (odeme_tipi == 6)

                        havaleTutari += Tutar;

                }

                if (nakitTutari > decimal.Zero)
                    retVal.OdemeBilgiler.Add(new SatisOdemeBilgi() { OdemeTipi = SatisOdemeTipi.Nakit, OdemeTutar = decimal.Round(nakitTutari, 2) });

                if (posTutari > decimal.Zero)
                    retVal.OdemeBilgiler.Add(new SatisOdemeBilgi() { OdemeTipi = SatisOdemeTipi.Pos, OdemeTutar = decimal.Round(posTutari, 2), PosBankaNo = pos_banka_no });

                if (veresiyeTutari > decimal.Zero)
                    retVal.OdemeBilgiler.Add(new SatisOdemeBilgi() { OdemeTipi = SatisOdemeTipi.Veresiye, OdemeTutar = decimal.Round(veresiyeTutari, 2) });

                if (promosyonTutari > decimal.Zero)
                    retVal.OdemeBilgiler.Add(new SatisOdemeBilgi() { OdemeTipi = SatisOdemeTipi.Promosyon, OdemeTutar = decimal.Round(promosyonTutari, 2) });
                if (havaleTutari > decimal.Zero)
                    retVal.OdemeBilgiler.Add(new SatisOdemeBilgi() { OdemeTipi = SatisOdemeTipi.Havale, OdemeTutar = decimal.Round(havaleTutari, 2) });

                // Remaining debt is added only for plain sales and is read from the first debt
                // row. A database null arrives as DBNull, whose text is empty, so the parse yields
                // 0 and no debt line is added.
                if (!retVal.Receteli)
                {
                    if (VeresiyeBilgi.HasValue)
                    {
                        decimal borcTutari;
                        decimal.TryParse(VeresiyeBilgi.FirstTable.Rows[0]["kalan_borc"] != null ? VeresiyeBilgi.FirstTable.Rows[0]["kalan_borc"].ToString() : "0", out borcTutari);
                        if (borcTutari > decimal.Zero)
                            retVal.OdemeBilgiler.Add(new SatisOdemeBilgi() { OdemeTipi = SatisOdemeTipi.KalanBorc, OdemeTutar = decimal.Round(borcTutari, 2) });
                    }

                }
            }

            // The TCKN comes from the first patient row; when the patient bag has no value, TCKN
            // is left untouched.
            if (HastaBilgi.HasValue)
            {

                string tckn = HastaBilgi.FirstTable.Rows[0]["tckn"].ToString();
                retVal.TCKN = tckn;
            }


            return retVal;
        }

        /// <summary>
        /// Compares the summed ToplamTutar of Ikp lines with the summed IkpTutar of the entries.
        /// When they are equal, nothing changes. Otherwise TrackerMessage is set and the Ikp lines
        /// are forced to the entry amounts where the line-to-entry match is unambiguous. The method
        /// throws when no such match exists. Example: one entry of 12.40 and one Ikp line of 12.39
        /// sets that line to 12.40.
        /// </summary>
        private static ReceiptData IKPUyusmazlikKontrol(ReceiptData receiptData, List<SatisReceteDurumBilgi> receteKatilimBilgileri)
        {
            string ikplerTopTrackEdilecek = string.Empty;
            if (receiptData.UrunBilgiler.Where(x => x.UrunTipi == KalemUrunTipi.Ikp).Sum(x => x.ToplamTutar) != receteKatilimBilgileri.Sum(x => x.IkpTutar))
            {


                ikplerTopTrackEdilecek = string.Format("receteKatilimBilgi.IKP = {0} Satış Fatura No = {1} olan  ürünlerin toplam IKP Tutarı = {2}", receteKatilimBilgileri.Sum(x => x.IkpTutar), receiptData.SatisNoBilgi(), receiptData.UrunBilgiler.Where(x => x.UrunTipi == KalemUrunTipi.Ikp).Sum(x => x.IskontosuzTutar));
                receiptData.TrackerMessage = ikplerTopTrackEdilecek;

                // With several entries, each invoice is handled separately. An invoice with
                // exactly one Ikp line gets its amount overwritten. An invoice with zero or
                // several lines passes only if their sum already equals its IkpTutar; otherwise
                // the method throws. An invoice with no lines passes only when its IkpTutar is 0.
                if (receteKatilimBilgileri.Count() > 1)
                {
                    foreach (var receteKatilimBilgi in receteKatilimBilgileri)
                    {
                        if (receiptData.UrunBilgiler.Where(x => x.UrunTipi == KalemUrunTipi.Ikp && x.IslemNo == receteKatilimBilgi.SatisFaturaId).Count() == 1)
                        {
                            receiptData.UrunBilgiler.ForEach(x =>
                            {
                                if (x.UrunTipi == KalemUrunTipi.Ikp && x.IslemNo == receteKatilimBilgi.SatisFaturaId)
                                    x.ToplamTutar = x.IskontosuzTutar = receteKatilimBilgi.IkpTutar;
                            });
                        }
                        else if (receiptData.UrunBilgiler.Where(x => x.UrunTipi == KalemUrunTipi.Ikp && x.IslemNo == receteKatilimBilgi.SatisFaturaId).Sum(x => x.IskontosuzTutar) != receteKatilimBilgi.IkpTutar)//gelen satis_fatura_id ile ürünlerde aynı fatura_id tekrar reçeteli ürün çıkmassa ama yine de IKP tutarı farklıysa
                        {
                            throw new RALSARELException("Katkı payı toplamları uyuşmuyor. Lütfen teknik desteğe bildiriniz.");
                        }
                        // Logged for every entry after its overwrite or check, showing the
                        // expected amount beside the resulting line sum.
                        Log.Info(string.Format("receteKatilimBilgi.IKP = {0}   işlem Id = {1} olan  ürünlerin toplam IKP Tutarı = {2}", receteKatilimBilgi.IkpTutar, receteKatilimBilgi.SatisFaturaId, receiptData.UrunBilgiler.Where(x => x.UrunTipi == KalemUrunTipi.Ikp && x.IslemNo == receteKatilimBilgi.SatisFaturaId).Sum(x => x.IskontosuzTutar)));
                    }
                }
                else if (receiptData.UrunBilgiler.Where(x => x.UrunTipi == KalemUrunTipi.Ikp).Count() == 1)//gelen Satış fatura Id sayısı 1 ve IkpList'in boyutu da 1 olmalı.
                {
                    receiptData.UrunBilgiler.ForEach(x =>
                    {
                        if (x.UrunTipi == KalemUrunTipi.Ikp)
                            x.ToplamTutar = x.IskontosuzTutar = receteKatilimBilgileri.Sum(y => y.IkpTutar);
                    });
                }
                else
                {
                    // Reached with one or zero entries when the number of Ikp lines is anything
                    // other than one.
                    throw new RALSARELException("Katkı payı toplamları uyuşmuyor. Lütfen teknik desteğe bildiriniz.");
                }
            }

            return receiptData;
        }

        /// <summary>
        /// Builds a synthetic line with UrunId -1 and quantity 1. ToplamTutar and IskontosuzTutar
        /// are both set to the amount, so the line carries no discount, and the later increments
        /// keep the two equal. IslemNo defaults to 0 for lines that belong to no invoice.
        /// </summary>
        private static SatisUrunBilgi CreateSatisUrunBilgi(string urunAdi, KalemUrunTipi urunTipi, decimal tutar, decimal kdvOran, bool ikpElden = false, int islemNo = 0)
        {
            return new SatisUrunBilgi() { UrunId = -1, ToplamTutar = tutar, IskontosuzTutar = tutar, UrunAdet = 1, UrunAdi = urunAdi, UrunTipi = urunTipi, KdvOran = kdvOran, IkpElden = ikpElden, IslemNo = islemNo };
        }
    }
}
