/*
 * Builds the summary-invoice figures for a prison institution from a set of prescriptions.
 * ExecuteTransaction collects the prescription ids from the request and loads their summary rows
 * through CezaeviReceteListeTransaction. It keeps only rows without a patient name and splits the
 * sums by payment type 2 (Normal column) and 4 (Raporlu column). It then reads the institution's
 * current record through InstitutionCurrentSelectByIdTransaction, whose settings decide how price
 * differences are discounted and whether they count toward totals. Results fill three response
 * lists in a fixed order: summary rows, VAT per rate, and the public-discount table, while any
 * exception becomes a failed response carrying its message.
 */
using RALSAREL.Business.Transactions.Commercial.Current.Institution;
using RALSAREL.Business.Transactions.Reports.ReceteRapor;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Raporlar;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using System;
using System.Linq;

namespace RALSAREL.Business.Transactions.Ticari.Fatura
{
    /// <summary>
    /// Holds no fields; all working values are locals of ExecuteTransaction, so each call starts
    /// from scratch.
    /// </summary>
    public class CezaeviOzetFaturaBilgiTransaction : BaseBusinessTransaction
    {
        #region Public Methods

        /// <summary>
        /// Expects a CezaeviOzetFaturaRequest with KurumBilgi and ReceteListesi set; OzetBilgi rows
        /// are added in the order bedel, kurum indirimi, brüt, ilaç farkı, ara toplam, hasta
        /// katılım, toplam tutar.
        /// </summary>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // A request of another type gives null here, which throws at the first member access
            // inside the try and comes back as a failed response rather than an exception.
            var request = RequestMessage as CezaeviOzetFaturaRequest;
            var response = new CezaeviOzetFaturaResponse { IsTransactionSuccess = true };

            RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                response.Baslik = request.KurumBilgi.cariadi;

                response.OzetBilgi = new System.Collections.Generic.List<OzetFaturaOzetBilgiObject>();
                var iskontoOrani = 0m;
                var kdvOrani = 1m;
                decimal? kdvMatrahi = 0m;
                decimal netTutar = 0, toplamTutar = 0;
                var reseteDetayRaporList = new System.Collections.Generic.List<typ_cezaevi_recete_ozet>();

                // Ids are forwarded as they are, without removing duplicates.
                var receteIdList = request.ReceteListesi.Select(ex => ex.recete_id).ToList();
                var receteListesiRequest = new CezaeviReceteListGetirRequest { ReceteIdList = receteIdList };
                var receteListTransaction = new CezaeviReceteListeTransaction();
                var receteListResponse = receteListTransaction.ExecuteTransaction(receteListesiRequest) as CezaeviReceteListGetirResponse;

                // If the list transaction fails, reseteDetayRaporList stays empty, every sum below
                // is zero and the invoice is built with zero amounts instead of an error.
                if (receteListResponse.IsTransactionSuccess)
                {
                    // Only rows with a null or empty patient name are kept, so the later filters
                    // on hasta_adi_soyadi match every remaining row.
                    reseteDetayRaporList = receteListResponse.CezaeviReceteOzetList.Where(x => string.IsNullOrEmpty(x.hasta_adi_soyadi)).ToList();
                }

                //Reçete Bedeli

                decimal? reseteBedeliNormal = reseteDetayRaporList.Where(ex => ex.odeme_tipi == 2).Select(ex => ex.tutar).Sum();
                // Payment type 2 feeds the Normal column and type 4 the Raporlu column; rows of
                // any other type appear in no column. Sum gives zero on an empty selection, so the
                // .Value reads below do not fail on an empty list.
                decimal? reseteBedeliRaporlu = reseteDetayRaporList.Where(ex => ex.odeme_tipi == 4).Select(ex => ex.tutar).Sum();
                decimal ilacBeraberiTopTutar = 0;
                // The count comes from the request list, not the loaded rows, so the label keeps
                // the requested count even when loading fails or rows are filtered out.
                int receteAdedi = request.ReceteListesi.Count;
                // ilacBeraberiTopTutar is fixed at zero, so the İlaç Beraberi column here and in
                // rows built from it shows zero.
                decimal? toplamBedeli = reseteBedeliNormal + reseteBedeliRaporlu + ilacBeraberiTopTutar;

                response.OzetBilgi.Add(new OzetFaturaOzetBilgiObject
                {
                    Aciklama = string.Format("{0} Adet Reçete Bedeli", receteAdedi),
                    Normal = reseteBedeliNormal.Value,
                    Raporlu = reseteBedeliRaporlu.Value,
                    IlacBeraberi = ilacBeraberiTopTutar,
                    Toplam = toplamBedeli.Value
                });

                //Kurum İndirimi
                decimal? tutarIskonto1 = 0;

                decimal? normalKurumIskonto = reseteDetayRaporList.Where(ex => ex.odeme_tipi == 2).Select(ex => ex.kurum_iskonto_tutari).Sum();
                decimal? raporluKurumIskonto = reseteDetayRaporList.Where(ex => ex.odeme_tipi == 4).Select(ex => ex.kurum_iskonto_tutari).Sum();

                // tutarIskonto1 stays zero, so the total is just the two type sums.
                decimal? kurumIskontoToplami = normalKurumIskonto + raporluKurumIskonto + tutarIskonto1;

                response.OzetBilgi.Add(new OzetFaturaOzetBilgiObject
                {
                    Aciklama = "Kurum İndirimi",
                    Normal = normalKurumIskonto.Value,
                    Raporlu = raporluKurumIskonto.Value,
                    Toplam = kurumIskontoToplami.Value
                });

                decimal? araTopOrani = reseteBedeliNormal.Value + reseteBedeliRaporlu;
                var araTopBedel = kurumIskontoToplami.Value;

                // The ratio is computed only when the combined bedel is non-zero, avoiding a
                // division by zero; bedel 1000 with kurum indirimi 100 gives iskontoOrani 0.1 and
                // kdvOrani 0.9.
                if (araTopOrani.Value != 0)
                {
                    iskontoOrani = araTopBedel / araTopOrani.Value;
                    kdvOrani = 1 - iskontoOrani;
                }

                //Brüt Toplam

                var iskontoTutar = 0m;

                // Per row tutar minus kurum_iskonto_tutari, so Brüt Toplam equals Reçete Bedeli
                // minus Kurum İndirimi column by column.
                decimal? normalTutarIskonto = reseteDetayRaporList.Where(ex => ex.odeme_tipi == 2).Select(ex => ex.tutar - ex.kurum_iskonto_tutari).Sum();
                decimal? raporluTutarIskonto = reseteDetayRaporList.Where(ex => ex.odeme_tipi == 4).Select(ex => ex.tutar - ex.kurum_iskonto_tutari).Sum();

                decimal? brutToplamTutar = normalTutarIskonto + raporluTutarIskonto + iskontoTutar;

                response.OzetBilgi.Add(new OzetFaturaOzetBilgiObject
                {
                    Aciklama = "Brüt Toplam",
                    Normal = normalTutarIskonto.Value,
                    Raporlu = raporluTutarIskonto.Value,
                    IlacBeraberi = iskontoTutar,
                    Toplam = brutToplamTutar.Value
                });

                var institutionCurrentSelectByIdTransaction = new InstitutionCurrentSelectByIdTransaction();
                var instCurrentRequest = new ObjectSelectByIdRequest { id = request.KurumBilgi.id };
                var instCurrentResponse = institutionCurrentSelectByIdTransaction.ExecuteTransaction(instCurrentRequest) as ObjectSelectByIdResponse;
                // If the lookup returns something other than a ralsarel_tbl_cari_kurum, cKurum is
                // null and the first flag access throws, ending in a failed response.
                var cKurum = (instCurrentResponse.SelectedByIdItem) as ralsarel_tbl_cari_kurum;

                var ekIskontoCarpani = 1m;

                if (cKurum.fiyat_farkina_ek_iskonto_uygula && cKurum.ozelindirimorani > 0)
                {
                    // Turns the percentage into a multiplier: ozelindirimorani 10 gives 0.9.
                    // Without the flag, or with a rate of zero or less, the multiplier stays 1 and
                    // price differences are taken in full.
                    ekIskontoCarpani = (100 - cKurum.ozelindirimorani) / 100;
                }

                //İlaç Farkı
                decimal ilacFarkiNormal = 0;
                decimal ilacFrkRaporlu = 0;
                decimal ilacFrkIlacBeraberi = 0;

                // Each row's price difference is multiplied and rounded to two decimals before
                // summing, so the column is a sum of rounded values; 12.30 × 0.9 gives 11.07 for
                // that row.
                ilacFarkiNormal = reseteDetayRaporList.Where(ex => ex.odeme_tipi == 2).Select(ex => RoundHelper.RoundToDecimal(ex.fiyat_farki * ekIskontoCarpani, 2)).Sum();

                ilacFrkRaporlu = reseteDetayRaporList.Where(ex => ex.odeme_tipi == 4).Select(ex => RoundHelper.RoundToDecimal(ex.fiyat_farki * ekIskontoCarpani, 2)).Sum();

                decimal ilacFarkiToplam = ilacFarkiNormal + ilacFrkRaporlu + ilacFrkIlacBeraberi;

                response.OzetBilgi.Add(new OzetFaturaOzetBilgiObject
                {
                    Aciklama = "İlaç Farkı",
                    Normal = ilacFarkiNormal,
                    Raporlu = ilacFrkRaporlu,
                    IlacBeraberi = ilacFrkIlacBeraberi,
                    Toplam = ilacFarkiToplam
                });

                //Ara Toplam

                decimal? aratoplamNormal = reseteBedeliNormal - normalKurumIskonto + (cKurum.fiyat_farki_kuruma_isle ? ilacFarkiNormal : 0m);
                // The price difference enters the subtotal only when fiyat_farki_kuruma_isle is
                // set; otherwise the İlaç Farkı row is shown but left out here.
                decimal? aratoplamRaporlu = reseteBedeliRaporlu - raporluKurumIskonto + (cKurum.fiyat_farki_kuruma_isle ? ilacFrkRaporlu : 0m);
                decimal? aratoplamIlacBeraberi = ilacBeraberiTopTutar - tutarIskonto1 + (cKurum.fiyat_farki_kuruma_isle ? ilacFrkIlacBeraberi : 0m);
                decimal? aratoplamToplam = aratoplamNormal + aratoplamRaporlu + aratoplamIlacBeraberi;

                response.OzetBilgi.Add(new OzetFaturaOzetBilgiObject
                {
                    Aciklama = "Ara Toplam",
                    Normal = aratoplamNormal.Value,
                    Raporlu = aratoplamRaporlu.Value,
                    IlacBeraberi = aratoplamIlacBeraberi.Value,
                    Toplam = aratoplamToplam.Value
                });

                //Hasta Katılım

                decimal? hkNormal = 0;
                // Patient contribution is fixed at zero, so Toplam Tutar below copies Ara Toplam.
                decimal? hkRaporlu = 0;
                decimal? hkIlacBeraberi = 0;
                decimal? hkToplam = hkNormal + hkRaporlu + hkIlacBeraberi;

                response.OzetBilgi.Add(new OzetFaturaOzetBilgiObject
                {
                    Aciklama = "Hasta Katılım Payı",
                    Normal = hkNormal.Value,
                    Raporlu = hkRaporlu.Value,
                    IlacBeraberi = hkIlacBeraberi.Value,
                    Toplam = hkToplam.Value
                });

                //Toplam Tutar
                decimal? tffgToplamNormal = aratoplamNormal.Value;
                decimal? tffgToplamRaporlu = aratoplamRaporlu.Value;
                decimal? tffgToplamIlacBeraberi = aratoplamIlacBeraberi.Value;
                decimal? tffgToplam = tffgToplamNormal + tffgToplamRaporlu + tffgToplamIlacBeraberi;

                response.OzetBilgi.Add(new OzetFaturaOzetBilgiObject
                {
                    Aciklama = "Toplam Tutar",
                    Normal = tffgToplamNormal.Value,
                    Raporlu = tffgToplamRaporlu.Value,
                    IlacBeraberi = tffgToplamIlacBeraberi.Value,
                    Toplam = tffgToplam.Value
                });

                // BrutToplam carries the Toplam Tutar total, which equals the Ara Toplam total.
                response.BrutToplam = tffgToplam.Value;
                response.KdvBilgiList = new System.Collections.Generic.List<KdvBilgi>();

                // VAT rates are sorted and de-duplicated; each non-null rate yields one KdvBilgi
                // entry.
                var kdvOranList = reseteDetayRaporList.Where(x => string.IsNullOrEmpty(x.hasta_adi_soyadi)).OrderBy(x => x.kdv).Select(x => x.kdv).Distinct().ToList();

                if (kdvOranList != null && kdvOranList.Count > 0)
                {
                    foreach (decimal? kOran in kdvOranList)
                    {
                        // Rows with a null rate add nothing to the VAT base, VAT or general total.
                        if (kOran != null)
                        {
                            // The VAT-inclusive amount per rate follows the Ara Toplam logic row
                            // by row: tutar, plus the rounded discounted price difference only
                            // when fiyat_farki_kuruma_isle is set, minus the institution discount;
                            // only types 2 and 4 count.
                            decimal? kdvli = reseteDetayRaporList.Where(ex => string.IsNullOrEmpty(ex.hasta_adi_soyadi) && ex.kdv == kOran && (ex.odeme_tipi == 2 || ex.odeme_tipi == 4)).Select(ex => ex.tutar + RoundHelper.RoundToDecimal(((cKurum.fiyat_farki_kuruma_isle ? ex.fiyat_farki : 0m) * ekIskontoCarpani), 2) - ex.kurum_iskonto_tutari).Sum();
                            decimal kOranBolen = ((100 + kOran.Value) / 100);
                            // Backs the net out of the VAT-inclusive amount: at rate 8, kdvli 108
                            // divided by 1.08 gives kdvsiz 100 and KdvTutar 8.
                            decimal? kdvsiz = kdvli / kOranBolen; //olması gereken
                            kdvMatrahi = kdvMatrahi + kdvsiz;
                            // netTutar accumulates the VAT part (kdvli minus kdvsiz) and is
                            // reported as TOPLAM KDV; toplamTutar accumulates VAT-inclusive
                            // amounts for GENEL TOPLAM.
                            netTutar = netTutar + (kdvli.Value - kdvsiz.Value);
                            toplamTutar += kdvli.Value;
                            response.KdvBilgiList.Add(new KdvBilgi
                            {
                                KdvOran = kOran.Value,
                                KdvTutar = kdvli.Value - kdvsiz.Value,
                                KdvMatrah = kdvsiz.Value
                            });
                        }
                    }
                }

                response.KamuIndirimList = new System.Collections.Generic.List<KamuIndirimBilgi>();

                // Starting amount of the public-discount table: each row's list price, minus its
                // price difference when that is not charged to the institution, taken net of VAT;
                // price 118 at rate 18 with no difference gives 100.
                decimal? kamuIndirimBilgi = reseteDetayRaporList.Where(ex => string.IsNullOrEmpty(ex.hasta_adi_soyadi) && (ex.odeme_tipi == 2 || ex.odeme_tipi == 4))
                    .Select(ex => (ex.urun_gecerli_psf_fiyat - (cKurum.fiyat_farki_kuruma_isle ? 0m : ex.fiyat_farki)) / ((100 + ex.kdv) / 100)).Sum();

                response.KamuIndirimList.Add(new KamuIndirimBilgi
                {
                    IndirimBaslik = string.Format("{0} Adet Reçete", receteAdedi),
                    IndirimTutar = kamuIndirimBilgi.Value
                });

                // Same value as the previous line; both labels show the amount before any rate
                // discount is subtracted.
                response.KamuIndirimList.Add(new KamuIndirimBilgi
                {
                    IndirimBaslik = "TOPLAM HÜKÜMLÜ TUTAR",
                    IndirimTutar = kamuIndirimBilgi.Value
                });

                // One discount line per distinct gecerli_kki_oran, in ascending order.
                var kamuIskList = reseteDetayRaporList.Where(ex => string.IsNullOrEmpty(ex.hasta_adi_soyadi))
                    .Select(ex => ex.gecerli_kki_oran).Distinct().OrderBy(x => x).ToList();

                foreach (var iskBilgi in kamuIskList)
                {
                    // Negative rates get no line and are not subtracted from the running amount.
                    if (iskBilgi >= 0)
                    {
                        // Discount for this rate is list price minus what was billed (tutar plus
                        // the full price difference), net of VAT; price 118, tutar 94.4, no
                        // difference at 18% gives 23.6 / 1.18 = 20.
                        decimal? kamuIndirimFark = reseteDetayRaporList.Where(ex => string.IsNullOrEmpty(ex.hasta_adi_soyadi) && ex.gecerli_kki_oran == iskBilgi && (ex.odeme_tipi == 2 || ex.odeme_tipi == 4))
                            .Select(ex => (ex.urun_gecerli_psf_fiyat - (ex.tutar + ex.fiyat_farki)) / ((100 + ex.kdv) / 100)).Sum();

                        // kamuIndirimBilgi is a running amount; after the loop it is the starting
                        // amount minus every rate's discount and is shown as ARA TOPLAM.
                        kamuIndirimBilgi = kamuIndirimBilgi - kamuIndirimFark;

                        response.KamuIndirimList.Add(new KamuIndirimBilgi
                        {
                            IndirimBaslik = string.Format("Kamu Kurum İskontosu %{0}", RoundHelper.RoundToDecimal(iskBilgi, 2)),
                            IndirimTutar = kamuIndirimFark.Value
                        });
                    }
                }

                response.KamuIndirimList.Add(new KamuIndirimBilgi
                {
                    IndirimBaslik = "ARA TOPLAM",
                    IndirimTutar = kamuIndirimBilgi.Value
                });

                // The remainder between the discounted amount and the VAT base from the VAT loop,
                // so both loops must have run before this line.
                response.KamuIndirimList.Add(new KamuIndirimBilgi
                {
                    IndirimBaslik = "KURUM İNDİRİMİ",
                    IndirimTutar = kamuIndirimBilgi.Value - kdvMatrahi.Value
                });

                // NET TUTAR is the sum of kdvsiz over all rates.
                response.KamuIndirimList.Add(new KamuIndirimBilgi
                {
                    IndirimBaslik = "NET TUTAR",
                    IndirimTutar = kdvMatrahi.Value
                });

                response.KamuIndirimList.Add(new KamuIndirimBilgi
                {
                    IndirimBaslik = "TOPLAM KDV",
                    IndirimTutar = netTutar
                });

                response.KamuIndirimList.Add(new KamuIndirimBilgi
                {
                    IndirimBaslik = "GENEL TOPLAM",
                    IndirimTutar = toplamTutar
                });

                return response;
            }
            catch (Exception e)
            {
                // Any failure, such as a null request or missing institution record, sets the
                // failed flag and message; lists already started keep the entries added before the
                // throw.
                response.IsTransactionSuccess = false;
                response.ErrorMessageText = e.Message;
                return response;
            }
        }

        #endregion
    }
}
