/*
 * Turns product movement rows into stock report data. This covers filtered or VAT-inclusive
 * movement lists, entry and exit summaries per movement or per week, month or year, and
 * per-product totals with profit figures. GirisCikisBilgiDuzenle filters by date, sorts each row
 * into entry or exit, can convert amounts to VAT-inclusive values, then groups by period and
 * removes rows without movement through IslemsizKayitlariCikar. GrupUrunleriniAnalizEt works on
 * its own, summing entries, exits and profit for each requested product id. Apart from the logger,
 * the methods keep no shared state and can be called in any order.
 */
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Common.Objects.Product;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace RALSAREL.Common.Helpers.Mustahzar
{
    public static class MustahzarStokHesapHelper
    {
        /// <summary>
        /// Logger for the declaring class; in this code it writes only the debug message for a null
        /// movement list.
        /// </summary>
        private static readonly RalsarelLogger Log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Returns the movement rows after two optional filters. When a flag is false, unclosed
        /// consignment entries or unclosed swaps are dropped. When NetMaliyetGoster is false, unit
        /// cost, total cost and post-movement inventory value become VAT-inclusive amounts.
        /// </summary>
        public static List<ralsarel_view_urun_hareket> HareketleriDuzenle(List<ralsarel_view_urun_hareket> HareketList, bool KapanmamisEmanetleriDahilEt = true, bool KapanmamisTakaslariDahilEt = true, bool NetMaliyetGoster = true, bool GunlukOlarakGruplandir = false)
        {
            if (!KapanmamisEmanetleriDahilEt)
                HareketList = HareketList.Where(ex => ex.islem_tipi != (int)IslemTipi.EmanetUrunGiris).ToList();

            if (!KapanmamisTakaslariDahilEt)
                HareketList = HareketList.Where(ex => ex.islem_tipi != (int)IslemTipi.KapanmamisTakas).ToList();

            List<ralsarel_view_urun_hareket> NewHareketList = new List<ralsarel_view_urun_hareket>();
            // Both variables now refer to the same list. When both flags are true, that is the
            // very list the caller passed in, and that list is what gets returned.
            NewHareketList = HareketList;

            if (!NetMaliyetGoster)
            {
                // The multiplier is 100 plus the VAT rate, rounded to two places, then divided by
                // 100; the product itself is not rounded. With gecerli_kdv_oran 8 and
                // urun_toplam_maliyet 50, the result is 108 / 100 * 50 = 54.
                NewHareketList.ForEach(x => x.urun_toplam_maliyet = RoundHelper.RoundToDecimal((100 + x.gecerli_kdv_oran), 2) / 100 * x.urun_toplam_maliyet);
                NewHareketList.ForEach(x => x.islem_sonrasi_toplam_envanter_tutar = RoundHelper.RoundToDecimal((100 + x.gecerli_kdv_oran), 2) / 100 * x.islem_sonrasi_toplam_envanter_tutar);
                NewHareketList.ForEach(x => x.urun_birim_maliyet = RoundHelper.RoundToDecimal((100 + x.gecerli_kdv_oran), 2) / 100 * x.urun_birim_maliyet);
            }

            return NewHareketList;
        }

        /// <summary>
        /// Builds the entry/exit report. It gives one row per movement, or, for weekly, monthly and
        /// yearly periods, one summary row per period key from the first key to the last. Entry
        /// totals go in UrunAdet/UrunTutar and exit totals in CikisAdet/CikisTutar.
        /// </summary>
        public static List<UrunGirisCikisBilgi> GirisCikisBilgiDuzenle(List<ralsarel_view_urun_hareket> HareketList, DateTime FiltreBaslangic, DateTime FiltreBitis, IslemPeriyodu DuzenlemePeriyod, bool NetMaliyetGoster, bool IslemGormeyenleriCikar, bool AlimIadeleriIsle, bool TakaslariIsle)
        {
            if (HareketList == null)
            {
                Log.Debug($"[GirisCikisBilgiDuzenle] - Ürün giriş çıkış bilgisi null geldi, boş liste oluşturuldu. Call Stack = {System.Environment.StackTrace}");
                // A null list is treated as empty, which leads to the placeholder row below.
                HareketList = new List<ralsarel_view_urun_hareket>();
            }

            List<UrunGirisCikisBilgi> retVal = new List<UrunGirisCikisBilgi>();
            if (FiltreBaslangic != DateTime.MinValue)
            {
                // The start bound is inclusive and is compared against the full timestamp, time of
                // day included.
                HareketList = HareketList.Where(ex => ex.islem_tarihi >= FiltreBaslangic).ToList();
            }

            if (FiltreBitis != DateTime.MinValue && HareketList.Count > 0)
            {
                // Moves the end bound to the last millisecond of its day, so a FiltreBitis at
                // midnight still admits movements later that day. This only happens when rows
                // remain, so with no rows the period ranges below use the unmoved value.
                FiltreBitis = FiltreBitis.AddDays(1).AddMilliseconds(-1);
                HareketList = HareketList.Where(ex => ex.islem_tarihi <= FiltreBitis).ToList();
            }

            if (HareketList.Count == 0)
            {
                // With no rows left, a zero-valued row dated today is added. The report is then
                // never empty, and the period Min/Max calls below always have a value, since they
                // throw on empty input.
                ralsarel_view_urun_hareket EmptyHareket = new ralsarel_view_urun_hareket()
                {
                    islem_tarihi = DateTime.Today,
                    urun_miktar = 0,
                    urun_toplam_maliyet = 0,
                    islem_sonrasi_toplam_envanter_adet = 0,
                    gecerli_kdv_oran = 0,
                };
                HareketList.Add(EmptyHareket);
            }

            // The starting rate is the VAT rate of the newest row with a non-zero rate, or 0 when
            // no row has one.
            decimal VarsayilanKDVOranı = HareketList.Where(ex => ex.gecerli_kdv_oran != 0).OrderByDescending(ex => ex.islem_tarihi).Select(ex => ex.gecerli_kdv_oran).FirstOrDefault();

            // Rows are visited newest first, and a row with rate 0 reuses the last non-zero rate
            // seen. For example, with rates 18 (newest), 0, 8, 0 (oldest), the two zero rows take
            // 18 and 8. Zero rows newer than any non-zero row take the starting rate.
            foreach (var eHareket in HareketList.OrderBy(x => x.islem_tarihi).Reverse())
            {
                if (eHareket.gecerli_kdv_oran != 0)
                    VarsayilanKDVOranı = eHareket.gecerli_kdv_oran;

                UrunGirisCikisBilgi urunSatir = new UrunGirisCikisBilgi() { IslemTarih = eHareket.islem_tarihi };

                // Entries are purchases, consignment exits and, with TakaslariIsle, swap entries.
                // Because && binds tighter than ||, EmanetUrunCikis counts as an entry whether or
                // not TakaslariIsle is set. Every entry is labelled AlimUrunGiris so the period
                // grouping can find it.
                if (eHareket.islem_tipi == (int)IslemTipi.AlimUrunGiris || (TakaslariIsle && eHareket.islem_tipi == (int)IslemTipi.TakasUrunGiris || eHareket.islem_tipi == (int)IslemTipi.EmanetUrunCikis))
                {
                    //Giriş işlemi
                    urunSatir.HareketTipi = IslemTipi.AlimUrunGiris;
                    // A row that matches neither branch is still added. Apart from its date, it
                    // keeps default values, including zero UrunAdet.
                    urunSatir.IslemAciklama = "GİRİŞ";
                    urunSatir.UrunAdet = eHareket.urun_miktar;
                    // Entries are valued at total cost.
                    urunSatir.UrunTutar = eHareket.urun_toplam_maliyet;
                    urunSatir.StokMiktari = eHareket.islem_sonrasi_toplam_envanter_adet;
                }
                else if (eHareket.islem_tipi == (int)IslemTipi.SatisUrunCikis || (TakaslariIsle && eHareket.islem_tipi == (int)IslemTipi.TakasUrunCikis || AlimIadeleriIsle && eHareket.islem_tipi == (int)IslemTipi.AlimIadeUrunCikis))
                {
                    //Cikis İşlemi
                    urunSatir.HareketTipi = IslemTipi.SatisUrunCikis;
                    // Exits are sales, plus swap exits only with TakaslariIsle and purchase
                    // returns only with AlimIadeleriIsle. Every exit is labelled SatisUrunCikis so
                    // the period grouping can find it.
                    urunSatir.IslemAciklama = "ÇIKIŞ";
                    urunSatir.UrunAdet = eHareket.urun_miktar;
                    urunSatir.StokMiktari = eHareket.islem_sonrasi_toplam_envanter_adet;
                    // Sales and swap exits are valued at their sale amount; the next lines switch
                    // purchase returns to cost.
                    urunSatir.UrunTutar = eHareket.satis_toplam_tutar;

                    if (eHareket.islem_tipi == (int)IslemTipi.AlimIadeUrunCikis)//eğer Alım İade ise maliyetten düşüyoruz sonuçta
                        urunSatir.UrunTutar = eHareket.urun_toplam_maliyet;
                }
                // The gross conversion uses the rate chosen above and rounds the product to two
                // places, so with rate 18 an amount of 100 becomes 118.00. Unlike
                // HareketleriDuzenle, here the final amount is what gets rounded.
                if (!NetMaliyetGoster)
                    urunSatir.UrunTutar = RoundHelper.RoundToDecimal((100 + VarsayilanKDVOranı) / 100 * urunSatir.UrunTutar, 2);

                retVal.Add(urunSatir);
            }

            // Period grouping replaces the per-movement rows. Each case takes the smallest and
            // largest key of the rows, lets any set filter date override them, and emits a row for
            // every integer key in between, including keys without movements. It then reverses the
            // list so the highest key comes first. The default period keeps the per-movement rows,
            // newest first.
            switch (DuzenlemePeriyod)
            {
                case IslemPeriyodu.Haftalik:
                    // Week keys come from CalendarHelper and are used here only for equality and
                    // for the min/max range.
                    var wOfyear11 = retVal.Select(ex => CalendarHelper.GetWeekNumberForGrouping(ex.IslemTarih)).ToList();
                    var wMinWeek11 = wOfyear11.Min();
                    var wMaxWeek11 = wOfyear11.Max();
                    List<UrunGirisCikisBilgi> retVal2 = new List<UrunGirisCikisBilgi>();

                    if (FiltreBaslangic != DateTime.MinValue)
                    {
                        wMinWeek11 = CalendarHelper.GetWeekNumberForGrouping(FiltreBaslangic);
                    }
                    if (FiltreBitis != DateTime.MinValue)
                    {
                        wMaxWeek11 = CalendarHelper.GetWeekNumberForGrouping(FiltreBitis);
                    }

                    for (int i = wMinWeek11; i < wMaxWeek11 + 1; i++)
                    {
                        var weekRange = CalendarHelper.GetStartAndEndWeek(i);
                        // Each week row sums entry amounts that were already converted above, so
                        // gross mode needs no second conversion.
                        var girisList = retVal.Where(ex => ex.HareketTipi == IslemTipi.AlimUrunGiris & CalendarHelper.GetWeekNumberForGrouping(ex.IslemTarih) == i).ToList();
                        UrunGirisCikisBilgi iGiris = new UrunGirisCikisBilgi();

                        iGiris.HareketTipi = IslemTipi.AlimUrunGiris;
                        // The row is labelled with the start and end dates from GetStartAndEndWeek
                        // and dated at the start. Week rows get no StokMiktari.
                        iGiris.IslemAciklama = $"{weekRange.Key.ToShortDateString()} - {weekRange.Value.ToShortDateString()}";
                        iGiris.IslemTarih = weekRange.Key;

                        if (girisList != null)
                        {
                            iGiris.UrunAdet = girisList.Sum(x => x.UrunAdet);
                            iGiris.UrunTutar = RoundHelper.RoundToDecimal(girisList.Sum(x => x.UrunTutar), 2);
                        }

                        // Exits of the same key go into CikisAdet and CikisTutar of the same row,
                        // so one row holds both directions.
                        var cikisList = retVal.Where(ex => ex.HareketTipi == IslemTipi.SatisUrunCikis & CalendarHelper.GetWeekNumberForGrouping(ex.IslemTarih) == i).ToList();
                        if (cikisList != null)
                        {
                            iGiris.CikisAdet = cikisList.Sum(x => x.UrunAdet);
                            iGiris.CikisTutar = RoundHelper.RoundToDecimal(cikisList.Sum(x => x.UrunTutar), 2);
                        }
                        retVal2.Add(iGiris);
                    }

                    retVal = retVal2;
                    retVal.Reverse();
                    break;

                case IslemPeriyodu.Aylik:
                    // Monthly grouping follows the weekly one, with keys from
                    // GetMonthNumberForGrouping. These rows leave HareketTipi unset but do carry a
                    // stock figure.
                    var wOfyear12 = retVal.Select(ex => CalendarHelper.GetMonthNumberForGrouping(ex.IslemTarih)).ToList();
                    var wMinWeek12 = wOfyear12.Min();
                    var wMaxWeek12 = wOfyear12.Max();
                    List<UrunGirisCikisBilgi> retVal3 = new List<UrunGirisCikisBilgi>();

                    if (FiltreBaslangic != DateTime.MinValue)
                    {
                        wMinWeek12 = CalendarHelper.GetMonthNumberForGrouping(FiltreBaslangic);
                    }
                    if (FiltreBitis != DateTime.MinValue)
                    {
                        wMaxWeek12 = CalendarHelper.GetMonthNumberForGrouping(FiltreBitis);
                    }

                    for (int i = wMinWeek12; i < wMaxWeek12 + 1; i++)
                    {
                        // The row is dated at the start day CalendarHelper returns for the key and
                        // labelled with its month-and-year text.
                        var iTarih = CalendarHelper.GetStartDay(i);
                        var girisList = retVal.Where(ex => ex.HareketTipi == IslemTipi.AlimUrunGiris & CalendarHelper.GetMonthNumberForGrouping(ex.IslemTarih) == i).ToList();
                        UrunGirisCikisBilgi iGiris = new UrunGirisCikisBilgi() { IslemAciklama = $"{CalendarHelper.GetMonthAndYearString(iTarih)}", IslemTarih = iTarih };

                        if (girisList != null)
                        {
                            iGiris.UrunAdet = girisList.Sum(x => x.UrunAdet);
                            iGiris.UrunTutar = RoundHelper.RoundToDecimal(girisList.Sum(x => x.UrunTutar), 2);
                        }

                        var cikisList = retVal.Where(ex => ex.HareketTipi == IslemTipi.SatisUrunCikis & CalendarHelper.GetMonthNumberForGrouping(ex.IslemTarih) == i).ToList();
                        if (cikisList != null)
                        {
                            iGiris.CikisAdet = cikisList.Sum(x => x.UrunAdet);
                            iGiris.CikisTutar = RoundHelper.RoundToDecimal(cikisList.Sum(x => x.UrunTutar), 2);
                        }

                        // A month's stock is the StokMiktari of its latest movement row. A month
                        // without movements takes the stock of the row built just before it, so
                        // stock carries forward; if the first month has no movements, the value
                        // stays at its default.
                        var lastAyardaIslem = retVal.Where(cv => CalendarHelper.GetMonthNumberForGrouping(cv.IslemTarih) == i).ToList().OrderByDescending(cv => cv.IslemTarih).FirstOrDefault();
                        if (lastAyardaIslem != null)
                        {
                            iGiris.StokMiktari = lastAyardaIslem.StokMiktari;
                        }
                        else if (retVal3.LastOrDefault() != null)
                        {
                            //Kalan Stok (aya gelindiğinde kalan stok bu olacak).
                            iGiris.StokMiktari = retVal3.LastOrDefault().StokMiktari;
                        }

                        retVal3.Add(iGiris);
                    }
                    retVal = retVal3;
                    retVal.Reverse();
                    break;

                case IslemPeriyodu.Yillik:
                    // Yearly keys are calendar years. Each row is dated 1 January of its year,
                    // labelled with the year and given no stock figure.
                    var wOfyear = retVal.Select(ex => ex.IslemTarih.Year).Distinct().ToList();
                    var wMinWeek = wOfyear.Min();
                    var wMaxWeek = wOfyear.Max();
                    List<UrunGirisCikisBilgi> retVal4 = new List<UrunGirisCikisBilgi>();

                    if (FiltreBaslangic != DateTime.MinValue)
                    {
                        wMinWeek = FiltreBaslangic.Year;
                    }

                    if (FiltreBitis != DateTime.MinValue)
                    {
                        // FiltreBitis may already have been moved to the end of its day, which
                        // keeps the same year.
                        wMaxWeek = FiltreBitis.Year;
                    }

                    for (int i = wMinWeek; i < wMaxWeek + 1; i++)
                    {
                        var iTarih = new DateTime(i, 01, 01);
                        var girisList = retVal.Where(ex => ex.HareketTipi == IslemTipi.AlimUrunGiris & ex.IslemTarih.Year == i).ToList();
                        UrunGirisCikisBilgi iGiris = new UrunGirisCikisBilgi();

                        iGiris.HareketTipi = IslemTipi.AlimUrunGiris;
                        iGiris.IslemAciklama = $"{iTarih.Year}";
                        iGiris.IslemTarih = iTarih;

                        if (girisList != null)
                        {
                            iGiris.UrunAdet = girisList.Sum(x => x.UrunAdet);
                            iGiris.UrunTutar = RoundHelper.RoundToDecimal(girisList.Sum(x => x.UrunTutar), 2);
                        }

                        var cikisList = retVal.Where(ex => ex.HareketTipi == IslemTipi.SatisUrunCikis & ex.IslemTarih.Year == i).ToList();
                        if (cikisList != null)
                        {
                            iGiris.CikisAdet = cikisList.Sum(x => x.UrunAdet);
                            iGiris.CikisTutar = RoundHelper.RoundToDecimal(cikisList.Sum(x => x.UrunTutar), 2);
                        }

                        retVal4.Add(iGiris);
                    }

                    retVal = retVal4;
                    retVal.Reverse();
                    break;

                default:
                    break;
            }

            // Rows with zero UrunAdet are dropped. For grouped rows, UrunAdet holds only the entry
            // count, so a single period row is dropped only when CikisAdet is also zero.
            if (IslemGormeyenleriCikar)
            {
                // This filter runs after grouping, so it can also remove the empty periods that
                // the range loops created.
                IslemsizKayitlariCikar(ref retVal);
            }

            return retVal;
        }

        /// <summary>
        /// Writes the total quantity and total cost of the given rows into the two ref arguments,
        /// replacing their earlier values; empty input gives 0 and 0.
        /// </summary>
        private static void CalculateSums(List<ralsarel_view_urun_hareket> eHareketList, ref int UrunMiktar, ref decimal UrunTutar)
        {
            UrunMiktar = eHareketList.Sum(ex => ex.urun_miktar);
            UrunTutar = eHareketList.Sum(ex => ex.urun_toplam_maliyet);
        }

        /// <summary>
        /// Builds one summary per requested product id with entry and exit quantities and amounts,
        /// profit, and a whole-number profit percentage. Name, VAT rate and stock come from
        /// urunList.
        /// </summary>
        public static List<UrunListesiHareketBilgisi> GrupUrunleriniAnalizEt(List<int> urunIdList, List<ralsarel_view_urun_hareket> HareketList, bool NetMaliyetGetir, bool AlimIadeleriIsle, bool TakaslariIsle, bool IslemGormeyenleriCikar, List<ralsarel_view_mustahzar_static_data> urunList)
        {
            List<UrunListesiHareketBilgisi> retVal = new List<UrunListesiHareketBilgisi>();
            foreach (int urunId in urunIdList)
            {
                //Ürüne Göre Filtrele.
                List<ralsarel_view_urun_hareket> eHareketList = new List<ralsarel_view_urun_hareket>();
                // A null HareketList leaves each product with no rows. Otherwise rows are kept for
                // the id, with purchase returns only under AlimIadeleriIsle, swaps only under
                // TakaslariIsle, and, under IslemGormeyenleriCikar, no stock count rows (Sayim,
                // SayimArti, SayimEksi).
                if (HareketList != null)
                    eHareketList = HareketList.Where(ex => ex.urun_id == urunId &
                                                                   ((!AlimIadeleriIsle & ex.islem_tipi != (int)IslemTipi.AlimIadeUrunCikis) | AlimIadeleriIsle) &
                                                                   ((!TakaslariIsle & ex.islem_tipi != (int)IslemTipi.TakasUrunGiris & !TakaslariIsle & ex.islem_tipi != (int)IslemTipi.TakasUrunCikis) | TakaslariIsle) &
                                                                   (!IslemGormeyenleriCikar | (IslemGormeyenleriCikar && ex.islem_tipi != (int)IslemTipi.Sayim && ex.islem_tipi != (int)IslemTipi.SayimArti && ex.islem_tipi != (int)IslemTipi.SayimEksi))).ToList();

                // A product is skipped only when IslemGormeyenleriCikar is set and no rows remain;
                // otherwise a row with zero totals is still added. A repeated id in urunIdList
                // gives a repeated row.
                if (!IslemGormeyenleriCikar || (IslemGormeyenleriCikar && eHareketList.Count() > 0))
                {
                    UrunListesiHareketBilgisi HareketBilgisi = new UrunListesiHareketBilgisi();
                    int iToplamGirisAdet = 0, iToplamCikisAdet = 0;
                    decimal dToplamGirisTutar = 0, dToplamCikisTutar = 0;
                    decimal dTopKarlılık = 0;
                    int KarlılıkOran = 0;

                    //1) Bu işlemleri giriş olarak kabul ediyoruz.
                    List<ralsarel_view_urun_hareket> eGirisList = eHareketList.Where(ex => ex.islem_tipi == (int)IslemTipi.AlimUrunGiris | ex.islem_tipi == (int)IslemTipi.TakasUrunGiris | ex.islem_tipi == (int)IslemTipi.EmanetUrunCikis).ToList();
                    // Quantities are the same in both modes. In gross mode each amount is scaled
                    // by its own row's (100 + gecerli_kdv_oran) / 100, so with rate 8 a cost of 50
                    // adds 54, and a zero-rate row stays net.
                    if (NetMaliyetGetir)
                    {
                        iToplamGirisAdet = eGirisList.Sum(x => x.urun_miktar);
                        dToplamGirisTutar = eGirisList.Sum(x => x.urun_toplam_maliyet);
                    }
                    else
                    {
                        iToplamGirisAdet = eGirisList.Sum(x => x.urun_miktar);
                        dToplamGirisTutar = eGirisList.Sum(x => x.urun_toplam_maliyet * ((100 + x.gecerli_kdv_oran) / 100));
                    }

                    //2) Bunları Çıkış olarak kabul Ediyoruz
                    List<ralsarel_view_urun_hareket> eCikisList = eHareketList.Where(ex => ex.islem_tipi == (int)IslemTipi.EmanetUrunGiris | ex.islem_tipi == (int)IslemTipi.SatisUrunCikis | ex.islem_tipi == (int)IslemTipi.TakasUrunCikis).ToList();
                    // Exits here include consignment entries as well as sales and swap exits.
                    // Amounts are sale totals, profit is the summed islem_karlilik, and in gross
                    // mode both are scaled per row.
                    if (NetMaliyetGetir)
                    {
                        iToplamCikisAdet = eCikisList.Sum(x => x.urun_miktar);
                        dToplamCikisTutar = eCikisList.Sum(x => x.satis_toplam_tutar);
                        dTopKarlılık = eCikisList.Sum(x => x.islem_karlilik);
                    }

                    else
                    {
                        iToplamCikisAdet = eCikisList.Sum(x => x.urun_miktar);
                        dToplamCikisTutar = eCikisList.Sum(x => x.satis_toplam_tutar * ((100 + x.gecerli_kdv_oran) / 100));
                        dTopKarlılık = eCikisList.Sum(x => x.islem_karlilik * ((100 + x.gecerli_kdv_oran) / 100));
                    }

                    // The ratio is taken before purchase returns are added to the exit amount, so
                    // returns do not lower it. Convert.ToInt32 rounds half to even: profit 25 on
                    // sales of 200 gives 12.5, stored as 12. With no sale amount the ratio stays
                    // 0.
                    if (dToplamCikisTutar != 0)
                    {
                        KarlılıkOran = Convert.ToInt32(dTopKarlılık / dToplamCikisTutar * 100);
                    }

                    //3) Bunları da Çıkış Olarak Kabul Ediyoruz
                    List<ralsarel_view_urun_hareket> eCikisList2 = eHareketList.Where(ex => ex.islem_tipi == (int)IslemTipi.AlimIadeUrunCikis).ToList();
                    // Purchase returns add to exit quantity and amount at cost, never to profit.
                    if (NetMaliyetGetir)
                    {
                        iToplamCikisAdet += eCikisList2.Sum(x => x.urun_miktar);
                        dToplamCikisTutar += eCikisList2.Sum(x => x.urun_toplam_maliyet);
                    }
                    else
                    {
                        iToplamCikisAdet += eCikisList2.Sum(x => x.urun_miktar);
                        dToplamCikisTutar += eCikisList2.Sum(x => x.urun_toplam_maliyet * ((100 + x.gecerli_kdv_oran) / 100));
                    }

                    // Name, VAT rate and stock come from the first urunList entry with the same
                    // id.
                    var eUrun = urunList.Where(ex => ex.urun_id == urunId).FirstOrDefault();

                    HareketBilgisi.SatislardaOrtalamaMaliyeteGoreKarlilik = RoundHelper.RoundToDecimal(dTopKarlılık, 2);
                    HareketBilgisi.SatislardaOrtalamaMaliyeteGoreKarlilikOran = KarlılıkOran;
                    HareketBilgisi.CikisAdet = iToplamCikisAdet;
                    HareketBilgisi.GirisAdet = iToplamGirisAdet;
                    HareketBilgisi.CikisTutar = RoundHelper.RoundToDecimal(dToplamCikisTutar, 2);
                    HareketBilgisi.GirisTutar = RoundHelper.RoundToDecimal(dToplamGirisTutar, 2);
                    HareketBilgisi.UrunAdi = eUrun.urun_adi;
                    HareketBilgisi.UrunId = urunId;
                    HareketBilgisi.UrunKdvOran = eUrun.ilac_kdv_oran;
                    HareketBilgisi.UrunStokMiktari = eUrun.stok_miktari;
                    retVal.Add(HareketBilgisi);
                }
            }

            return retVal;
        }


        /// <summary>
        /// Groups rows by exact IslemTarih. The distinct dates are copied into a list first, so
        /// rows can be removed from retVal inside the loop. Two rows sharing a date are removed
        /// when both have zero UrunAdet, whatever their CikisAdet, and groups of three or more are
        /// always kept.
        /// </summary>
        private static void IslemsizKayitlariCikar(ref List<UrunGirisCikisBilgi> retVal)
        {
            foreach (var urunIslemTarih in retVal.Select(ex => ex.IslemTarih).Distinct().ToList())
            {
                var iList = retVal.Where(ex => ex.IslemTarih == urunIslemTarih).ToList();
                if (iList.Count == 2 && iList[0].UrunAdet == 0 && iList[1].UrunAdet == 0)
                {
                    retVal.Remove(iList[0]);
                    retVal.Remove(iList[1]);
                }

                if (iList.Count == 1 && iList[0].UrunAdet == 0 && iList[0].CikisAdet == 0)
                {
                    retVal.Remove(iList[0]);
                }
            }
        }
    }
}
