/*
 * Looks up sales invoice rows in one of two ways. When an invoice number is given, it calls
 * fun_satis_fatura_by_faturano_select. Otherwise it builds a large parameter set from the filter
 * and request and calls fun_satis_fatura_select_filtered_barkod_and_qr. Both paths then apply the
 * same optional durum filter, raise a warning flag when that filter leaves nothing, and reduce the
 * rows to one per id through BelgeTipineGoreGrupla. The second path stores its raw result in the
 * static BaseBusinessTransaction.TransactionResultBag, so the last result there is shared by every
 * transaction that reads that member.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.Objects.Filters;
using RALSAREL.Common.StaticData;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class SatisFaturaSelectByFilterTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            RALSAREL.Common.BusinessMessages.Ticari.Satis.SatisFaturaSelectByFilterRequest PageRequestMessage = RequestMessage as RALSAREL.Common.BusinessMessages.Ticari.Satis.SatisFaturaSelectByFilterRequest;
            RALSAREL.Common.BusinessMessages.Ticari.Satis.SatisFaturaSelectByFilterResponse Response = new RALSAREL.Common.BusinessMessages.Ticari.Satis.SatisFaturaSelectByFilterResponse();

            ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                // These start empty and are sent as empty strings whenever the matching filter or
                // request value is missing.
                String BarkodNo = "";
                String TahsilatYapan = "";
                String UserName = "";

                FaturaListesiFiltresi Filtre = PageRequestMessage.Filtre;

                // A non-empty invoice number takes precedence, and every other filter field is
                // ignored on this path.
                if (!string.IsNullOrEmpty(Filtre.FaturaNumarasi))
                {
                    #region ReceteId Select

                    ParameterBag BagReceteIdSelect = new ParameterBag();
                    BagReceteIdSelect.AddNewParameter("_fatura_no", Filtre.FaturaNumarasi);
                    BagReceteIdSelect.AddNewParameter("_durum", null);
                    var ResultIdSelect = executer.ExecuteSpReader("fun_satis_fatura_by_faturano_select", BagReceteIdSelect);

                    List<ralsarel_view_satis_liste> filteredListIdSelect = new List<ralsarel_view_satis_liste>();
                    // When the query returns no value, the list stays empty, so FilteredList
                    // becomes an empty array and success is false.
                    if (ResultIdSelect.HasValue)
                    {
                        filteredListIdSelect = MappingHelper.MapMultipleObject<ralsarel_view_satis_liste>(ResultIdSelect.FirstTable);

                        // TamamlanmamisSatislar is three-way: null skips filtering, 1 keeps rows
                        // with durum >= 1, and 0 keeps rows with durum < 1. Any other value
                        // filters nothing but still reaches the empty check.
                        if (PageRequestMessage.TamamlanmamisSatislar != null)
                        {
                            if (PageRequestMessage.TamamlanmamisSatislar == 1)
                            {
                                filteredListIdSelect = filteredListIdSelect.Where(m => m.durum >= 1).ToList();
                            }
                            else if (PageRequestMessage.TamamlanmamisSatislar == 0)
                            {
                                filteredListIdSelect = filteredListIdSelect.Where(m => m.durum < 1).ToList();
                            }

                            // The warning flag is set only when this filter block ran and nothing
                            // is left, whether the database returned no rows or every row was
                            // filtered out.
                            if (filteredListIdSelect.Count.Equals(0))
                            {
                                Response.digerSatisListesindeOlabilirUyariGoster = true;
                            }
                        }
                    }

                    // fatura tipine gore grupla ilaclı tibbi vs. belgeyi uste al
                    filteredListIdSelect = BelgeTipineGoreGrupla(filteredListIdSelect, Filtre.BelgeTipi);

                    Response.FilteredList = filteredListIdSelect.ToArray();
                    // On this path, success mirrors whether the query returned a value. The second
                    // path reports true even when it finds nothing.
                    Response.IsTransactionSuccess = ResultIdSelect.HasValue;

                    #endregion

                    return Response;
                }
                else //Select ikinci conditionu
                {
                    #region Part2

                    if (!string.IsNullOrEmpty(Filtre.BarkodNo))
                    {
                        BarkodNo = Filtre.BarkodNo;

                        // Left-pads the barcode with zeros to 14 characters, so "123" becomes
                        // "00000000000123". Barcodes that are already 14 characters or longer are
                        // sent unchanged.
                        while (BarkodNo.Length < 14)
                        {
                            BarkodNo = "0" + BarkodNo;
                        }
                    }

                    // DateTime.MinValue means "not set" and is replaced with a wide bound
                    // (1980-01-01 to 2100-01-01), so an unset date does not narrow the search.
                    // These assignments also change the caller's Filtre object.
                    Filtre.FaturaTarihBaslangic = Filtre.FaturaTarihBaslangic == DateTime.MinValue ? new DateTime(1980, 1, 1) : Filtre.FaturaTarihBaslangic;
                    Filtre.FaturaTarihBitis = Filtre.FaturaTarihBitis == DateTime.MinValue ? new DateTime(2100, 1, 1) : Filtre.FaturaTarihBitis;
                    Filtre.BelgeTarihBaslangic = Filtre.BelgeTarihBaslangic == DateTime.MinValue ? new DateTime(1980, 1, 1) : Filtre.BelgeTarihBaslangic;
                    // For the document end date, DateTime.MaxValue is also treated as unset.
                    Filtre.BelgeTarihBitis = Filtre.BelgeTarihBitis == DateTime.MaxValue || Filtre.BelgeTarihBitis == DateTime.MinValue ? new DateTime(2100, 1, 1) : Filtre.BelgeTarihBitis;

                    ParameterBag Bag = new ParameterBag();
                    Bag.AddNewParameter("_satis_tipi", Filtre.FaturaCesidiKodu);
                    Bag.AddNewParameter("_hasta_id", Filtre.CariAdiKodu);
                    Bag.AddNewParameter("_recete_tipi", Filtre.ReceteTuruKodu);
                    Bag.AddNewParameter("_odeme_tipi", Filtre.EylemTuruKodu);
                    // Only the date part is sent, so any time of day on the bound is dropped.
                    Bag.AddNewParameter("_fatura_tarih_bas", Filtre.FaturaTarihBaslangic.Date);
                    Bag.AddNewParameter("_fatura_tarih_bitis", Filtre.FaturaTarihBitis.Date);
                    Bag.AddNewParameter("_fatura_tutar_min", Filtre.TutarMinimum);
                    Bag.AddNewParameter("_fatura_tutar_max", Filtre.TutarMaksimum);
                    Bag.AddNewParameter("_recete_islem_no", PageRequestMessage.ReceteIslemNo);
                    Bag.AddNewParameter("_doktor_id", PageRequestMessage.DoktorId);
                    Bag.AddNewParameter("_veresiye", PageRequestMessage.Veresiye);
                    Bag.AddNewParameter("_barkod", BarkodNo);

                    if (!string.IsNullOrEmpty(Filtre.KarekodNo))
                    {

                        // The QR code text is split by QRObjectCreateHelper into the seri_numarasi
                        // and global_ticaret_numarasi values. Without a QR code, both parameters
                        // are sent as empty strings.
                        ralsarel_tbl_qr_kod KarekodValues = QRObjectCreateHelper.CodeToQRObject(PageRequestMessage.Filtre.KarekodNo.ToString());
                        Bag.AddNewParameter("_seri_numarasi", KarekodValues.seri_numarasi);
                        Bag.AddNewParameter("_global_ticaret_numarasi", KarekodValues.global_ticaret_numarasi);

                    }
                    else
                    {
                        Bag.AddNewParameter("_seri_numarasi", "");
                        Bag.AddNewParameter("_global_ticaret_numarasi", "");
                    }
                    // Only the time-of-day part of the hour filters is sent.
                    Bag.AddNewParameter("_satis_saat_baslangis", Filtre.FaturaSaatBaslangic.TimeOfDay);
                    Bag.AddNewParameter("_satis_saat_bitis", Filtre.FaturaSaatBitis.TimeOfDay);
                    // Both flags get the same value, which is false only when both hour fields are
                    // MinValue. Setting only a start of 09:00 therefore sends an end of 00:00 with
                    // _bitis_saati_var true.
                    Bag.AddNewParameter("_baslangic_saati_var", Filtre.FaturaSaatBitis == DateTime.MinValue && Filtre.FaturaSaatBaslangic == DateTime.MinValue ? false : true);
                    Bag.AddNewParameter("_bitis_saati_var", Filtre.FaturaSaatBitis == DateTime.MinValue && Filtre.FaturaSaatBaslangic == DateTime.MinValue ? false : true);
                    Bag.AddNewParameter("_kurum_id", Filtre.KurumId);
                    // An empty MedulaFaturaTuru is sent as "0".
                    Bag.AddNewParameter("_medula_fatura_tipi", !string.IsNullOrEmpty(Filtre.MedulaFaturaTuru) ? Filtre.MedulaFaturaTuru : "0");
                    Bag.AddNewParameter("_sadece_kurye_satis", PageRequestMessage.SadeceKuryeSatis);

                    Bag.AddNewParameter("_iadeleri_gosterme", PageRequestMessage.IadeleriGosterme);
                    Bag.AddNewParameter("_uts_bilgi", PageRequestMessage.UTSBilgi);


                    if (!String.IsNullOrEmpty(PageRequestMessage.UserName))
                    {
                        UserName = PageRequestMessage.UserName;
                    }

                    if (!String.IsNullOrEmpty(PageRequestMessage.TahsilatYapan))
                    {
                        TahsilatYapan = PageRequestMessage.TahsilatYapan;
                    }
                    Bag.AddNewParameter("_tahsilat_yapan", TahsilatYapan);
                    Bag.AddNewParameter("_kullanici_adi", UserName);
                    Bag.AddNewParameter("_durum", null);
                    Bag.AddNewParameter("_belge_tarih_bas", Filtre.BelgeTarihBaslangic.Date);
                    Bag.AddNewParameter("_belge_tarih_bitis", Filtre.BelgeTarihBitis.Date);
                    Bag.AddNewParameter("_belge_tipi", Filtre.BelgeTipi);

                    // The result goes into the static shared TransactionResultBag rather than a
                    // local variable, and the checks below read it back from there.
                    BaseBusinessTransaction.TransactionResultBag = executer.ExecuteSpReader("fun_satis_fatura_select_filtered_barkod_and_qr", Bag);

                    // Without a value, FilteredList keeps the response's default, yet success is
                    // still set to true below.
                    if (BaseBusinessTransaction.TransactionResultBag.HasValue)
                    {
                        List<ralsarel_view_satis_liste> filteredList = new List<ralsarel_view_satis_liste>();
                        filteredList = MappingHelper.MapMultipleObject<ralsarel_view_satis_liste>(BaseBusinessTransaction.TransactionResultBag.FirstTable);

                        if (PageRequestMessage.TamamlanmamisSatislar != null)
                        {
                            if (PageRequestMessage.TamamlanmamisSatislar == 1)
                            {
                                filteredList = filteredList.Where(m => m.durum >= 1).ToList();
                            }
                            else if (PageRequestMessage.TamamlanmamisSatislar == 0)
                            {
                                filteredList = filteredList.Where(m => m.durum < 1).ToList();
                            }

                            if (filteredList.Count.Equals(0))
                            {
                                Response.digerSatisListesindeOlabilirUyariGoster = true;
                            }
                        }

                        filteredList = BelgeTipineGoreGrupla(filteredList, Filtre.BelgeTipi);

                        Response.FilteredList = filteredList.ToArray();

                    }

                    Response.IsTransactionSuccess = true;

                    #endregion
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
                // Any exception, including a null request or Filtre after the as-cast, ends here.
                // It is not logged, and the response reports failure.
                Response.IsTransactionSuccess = false;
            }
            return Response;
        }

        /// <summary>
        /// Returns one row per id, keeping the first-seen order of ids. For each id, it picks the
        /// row whose belge_tipi_id equals the priority, or the group's first row if none matches. A
        /// belgetipi &lt;= 0 means the priority is 0. Example: id 7 has rows of belge_tipi_id 2
        /// then 3. With belgetipi 3, the type-3 row is kept; with 0, no row matches, so the type-2
        /// row is kept.
        /// </summary>
        private List<ralsarel_view_satis_liste> BelgeTipineGoreGrupla(List<ralsarel_view_satis_liste> list, int belgetipi)
        {
            int oncelik = 0;
            if (belgetipi > 0)
            {
                oncelik = belgetipi;
            }
            return list.GroupBy(x => x.id).Select(g => g.FirstOrDefault(x => x.belge_tipi_id == oncelik) ?? g.First()).ToList();
        }

    }
}
