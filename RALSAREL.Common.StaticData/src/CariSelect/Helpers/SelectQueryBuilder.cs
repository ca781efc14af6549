/*
 * Builds PostgreSQL query fragments as strings from search options: column lists, id filters,
 * ORDER BY, LIMIT/OFFSET and WHERE conditions for cari and product searches. Callers receive
 * pieces and join them into whole statements. The builders that take a list strip their own
 * leading " AND" or " OR", so the result can follow WHERE directly. SatisListesiSorguGetir keeps
 * its leading AND so it can be appended to an existing condition. Free text is passed through
 * SqlMetniKacisla before it is put inside quoted literals, and requested column names not handled
 * specially must pass GecerliSutunAdi. The only shared state is VarsayilanSayfaBoyutu.
 */
using RALSAREL.Common.StaticData.CariSelect.Objects;
using RALSAREL.Common.Objects.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace RALSAREL.Common.StaticData.CariSelect.Helpers
{
    public static class SelectQueryBuilder
    {      
        /// <summary>
        /// LimitSorguGetir uses this page size when the options give no SayfaBoyutu. Because it is
        /// public static and mutable, a change applies to every later call in the process.
        /// </summary>
        public static int VarsayilanSayfaBoyutu = 25;

        /// <summary>
        /// Doubles each single quote so the value can sit between quotes in a SQL literal, e.g. a'b
        /// becomes a''b. A null value stays null.
        /// </summary>
        private static string SqlMetniKacisla(string deger)
        {
            return deger == null ? null : deger.Replace("'", "''");
        }

        /// <summary>
        /// Accepts an identifier that starts with a letter or underscore, optionally qualified once
        /// with a dot. For example, urun_adi and t.urun_adi pass, while a.b.c and names with spaces
        /// or quotes fail.
        /// </summary>
        private static bool GecerliSutunAdi(string sutun)
        {
            return sutun != null && Regex.IsMatch(sutun, @"^[A-Za-z_][A-Za-z0-9_]*(\.[A-Za-z_][A-Za-z0-9_]*)?$");
        }

        internal static string SutunListesiGetir(AramaDetay aramaDetay)
        {
            if (aramaDetay == null || aramaDetay.SutunListesi == null || aramaDetay.SutunListesi.Count == 0)
            {
                // With no columns requested, every column is selected. count(*) OVER() is
                // evaluated before LIMIT/OFFSET, so full_count holds the total matching rows on
                // every page.
                return "*,count(*) OVER() AS full_count";
            }
            else
            {
                string sutunListesi = string.Empty;

                // Each column is appended with a trailing comma, and the count added last closes
                // the list, so no comma has to be trimmed.
                foreach (var sutun in aramaDetay.SutunListesi)
                {
                    // These five columns are wrapped in COALESCE so nulls come back as 0, an empty
                    // string or 1980-01-01. Any other name that fails GecerliSutunAdi is dropped
                    // without error.
                    if (sutun == "ilac_kdv_oran")
                        sutunListesi += string.Format(" COALESCE(ilac_kdv_oran, 0) as ilac_kdv_oran, ");
                    else if (sutun == "depocu_fiyat")
                        sutunListesi += string.Format(" COALESCE(depocu_fiyat, 0) as depocu_fiyat, ");
                    else if (sutun == "eczane_fiyat")
                        sutunListesi += string.Format(" COALESCE(eczane_fiyat, 0) as eczane_fiyat, ");
                    else if (sutun == "raf_yeri")
                        sutunListesi += string.Format(" COALESCE(raf_yeri, '') as raf_yeri, ");
                    else if (sutun == "fiyat_tarih")
                        sutunListesi += string.Format(" COALESCE(fiyat_tarih, '1980-01-01'::date) as fiyat_tarih, ");
                    else if (GecerliSutunAdi(sutun))
                        sutunListesi += string.Format("{0},", sutun);
                }
                // For the list [urun_id, raf_yeri], the result is: urun_id, COALESCE(raf_yeri, '')
                // as raf_yeri, count(*) OVER() AS full_count.
                sutunListesi += ("count(*) OVER() AS full_count ");
                return sutunListesi;
            }
        }    

        /// <summary>
        /// Builds an OR chain on id, or on urun_id for non-Cari query types. For example, [3, 7]
        /// gives " id = 3  OR id = 7 " once the leading " OR" is removed, and an empty list gives
        /// an empty string.
        /// </summary>
        internal static string IdSorguGetir(List<int> idList, SorguTipi sorgulamaTip = SorguTipi.Cari)
        {
            string idSorgu = string.Empty;

            foreach (int id in idList)
            {
                idSorgu += string.Format(sorgulamaTip == RALSAREL.Common.StaticData.CariSelect.Objects.SorguTipi.Cari ? " OR id = {0} " : " OR urun_id = {0} ", id);
            }
            if (!string.IsNullOrEmpty(idSorgu))
            {
                idSorgu = idSorgu.Remove(0, 3);
            }
            return idSorgu;
        }

        /// <summary>
        /// Builds the same filter as one IN list, e.g. [3, 7] becomes " id IN ( 3,7 )".
        /// </summary>
        internal static string IdSorguGetirWithInClause(List<int> idList, SorguTipi sorgulamaTip = SorguTipi.Cari)
        {
            string idSorgu = string.Empty;

            idSorgu = string.Format(sorgulamaTip == RALSAREL.Common.StaticData.CariSelect.Objects.SorguTipi.Cari ? " id IN ( {0} )" : "  urun_id IN( {0} ) ", string.Join(",", idList));

            return idSorgu;
        }

        /// <summary>
        /// Null options sort by cariadi. IdyeGoreSirala and IsmeGoreSirala map to id and cariadi;
        /// any other value returns an empty string, so the query gets no ORDER BY.
        /// </summary>
        internal static string SiralamaSorguGetir(RALSAREL.Common.StaticData.CariSelect.Objects.CariAramaDetay aramaDetay)
        {
            if (aramaDetay == null)
            {
                return " ORDER BY cariadi ";
            }
            else
            {
                switch (aramaDetay.SiralamaTipi)
                {
                    case AramaListeSiralamaTipi.IdyeGoreSirala:
                        return " ORDER BY id ";
                    case AramaListeSiralamaTipi.IsmeGoreSirala:
                        return " ORDER BY cariadi ";
                    case AramaListeSiralamaTipi.Na:
                        return string.Empty;
                    default:
                        return string.Empty;
                }
            }
        }

        /// <summary>
        /// Maps each product sort choice to its column. Null options give ascending urun_adi, and a
        /// choice with no case leaves the string empty.
        /// </summary>
        internal static string SiralamaSorguGetir(RALSAREL.Common.StaticData.CariSelect.Objects.MustahzarAramaDetay aramaDetay)
        {
            string siralamaSorgu = ""; 

            if (aramaDetay == null)
            {
                siralamaSorgu = " ORDER BY urun_adi ";   
            }
            else
            {
                switch (aramaDetay.SiralamaTipi)
                {
                    case AramaListeSiralamaTipi.BarkodaGoreSirala:
                        siralamaSorgu = " ORDER BY urun_barkod ";
                        break;
                    case AramaListeSiralamaTipi.IdyeGoreSirala:
                        siralamaSorgu = " ORDER BY urun_id ";
                        break;
                    case AramaListeSiralamaTipi.IsmeGoreSirala:
                        siralamaSorgu = " ORDER BY urun_adi ";
                        break;
                    case AramaListeSiralamaTipi.StokMiktarinaGoreSirala:
                        siralamaSorgu = " ORDER BY stok_miktari ";
                        break;
                    case AramaListeSiralamaTipi.DepocuFiyatinaGoreSirala:
                        siralamaSorgu = " ORDER BY depocu_fiyat ";
                        break;
                    case AramaListeSiralamaTipi.EczaneFiyatinaGoreSirala:
                        siralamaSorgu = " ORDER BY eczane_fiyat ";
                        break;
                    case AramaListeSiralamaTipi.BirimMaliyeteGoreSirala:
                        siralamaSorgu = " ORDER BY karliliga_tabi_birim_maliyet ";
                        break;
                    case AramaListeSiralamaTipi.KDVOraninaGoreSirala:
                        siralamaSorgu = " ORDER BY ilac_kdv_oran ";
                        break;
                    case AramaListeSiralamaTipi.RafYerineGoreSirala:
                        siralamaSorgu = " ORDER BY raf_yeri ";
                        break;
                    case AramaListeSiralamaTipi.FiyatTariheGoreSirala:
                        siralamaSorgu = " ORDER BY fiyat_tarih";
                        break;
                    case AramaListeSiralamaTipi.UreticiFirmayaGoreSirala:
                        siralamaSorgu = " ORDER BY uretici_firma";
                        break;
                }

                // DESC is added only when a column was chosen, so a descending request with an
                // unmapped choice still produces no clause instead of a bare DESC.
                if (aramaDetay.SiralamaTuru == AramaSiralamaTuru.Azalir && !string.IsNullOrEmpty(siralamaSorgu))
                {
                    siralamaSorgu += " DESC ";
                }
            }
            return siralamaSorgu;
        }

        /// <summary>
        /// Returns no limit when TumunuGetir is set. currentPage is zero-based, so page 2 with size
        /// 25 gives " LIMIT  25 OFFSET 50 ".
        /// </summary>
        internal static string LimitSorguGetir(int currentPage, RALSAREL.Common.StaticData.CariSelect.Objects.AramaDetay aramaDetay)
        {
            if (aramaDetay != null && aramaDetay.TumunuGetir)
            {
                return string.Empty;
            }

            int sayfaBoyutu = VarsayilanSayfaBoyutu;


            if (aramaDetay != null)
            {
                if (aramaDetay.SayfaBoyutu != null)
                {
                    sayfaBoyutu = aramaDetay.SayfaBoyutu.Value;
                }
            }

            return string.Format(" LIMIT  {0} OFFSET {1} ", sayfaBoyutu, sayfaBoyutu * currentPage);
        }

        /// <summary>
        /// Each search term adds a condition on search_text or unvani, and cariType then adds
        /// filters. Positive values filter cari_tipi directly; 0, 2 and 5 also keep only rows where
        /// cari_listede_goster is true. The values -5, -6 and -7 select fixed type groups or rows
        /// that have a uts_kurum_kodu.
        /// </summary>
        internal static string CariAramaSorguGetir(List<string> aramaAnahtarList, int cariType, AramaDetay aramaDetay)
        {
            string aramaSorgu = string.Empty;
            foreach (var aramaKelimesi in aramaAnahtarList)
            {


                if (aramaDetay != null &&
                    aramaDetay.AramaTipi == AramaTipi.Baslar)
                {
                    // Prefix mode: search_text must start with the converted term, or unvani must
                    // start with either the converted or the raw term through SIMILAR TO '(X|x)%'.
                    aramaSorgu += string.Format(" AND( search_text like '{0}%' or unvani SIMILAR TO '({0}|{1})%') ", SqlMetniKacisla(UppercaseHelper.ToUpperCaseString(aramaKelimesi)), SqlMetniKacisla(aramaKelimesi));
                }
                else
                {
                    // Contains mode uses case-insensitive ilike on search_text, while the unvani
                    // alternative is still a prefix match.
                    aramaSorgu += string.Format(" AND (search_text ilike '%{0}%' or unvani SIMILAR TO '({0}|{1})%') ", SqlMetniKacisla(UppercaseHelper.ToUpperCaseString(aramaKelimesi)), SqlMetniKacisla(aramaKelimesi));
                }

            }

            
            // This clause has no leading space, so when it comes first the Remove below strips
            // exactly its "AND ".
            if (cariType > 0)
                aramaSorgu += string.Format("AND cari_tipi={0}", cariType);
            
            if (cariType == 0 ||
                cariType == 2 ||
                cariType == 5)
                // Cari listesini getirirken, aktif olanları getir!
                aramaSorgu += string.Format(" AND cari_listede_goster=true");


            if (cariType == -5)
                aramaSorgu += string.Format("AND ((cari_tipi=2 OR cari_tipi=7)  AND cari_listede_goster=true ) ", cariType);
            
            if (cariType == -6)
                aramaSorgu += string.Format(" AND  length(uts_kurum_kodu) > 0 ");
            
            if (cariType == -7)
                aramaSorgu += string.Format(" AND cari_tipi IN (2, 3, 4, 5, 6, 7) AND cari_listede_goster=true");


            // Removes the leading " AND" or "AND " so the result can follow WHERE. At least one
            // term, or a cariType that adds a clause, is required; on an empty string Remove
            // throws ArgumentOutOfRangeException.
            aramaSorgu = aramaSorgu.Remove(0, 4);
            
            return aramaSorgu;
        }

        internal static string UrunGenelAramaSorguGetir(string aramaAnahtar, MustahzarAramaDetay aramaDetay)
        {
            if (aramaDetay != null && aramaDetay.AramaTipi == AramaTipi.Baslar)
            {
                return string.Format(" search_text like '{0}%' ", SqlMetniKacisla(UppercaseHelper.ToUpperCaseString(aramaAnahtar)));
            }
            else
            {
                return string.Format(" search_text like '%{0}%' ", SqlMetniKacisla(UppercaseHelper.ToUpperCaseString(aramaAnahtar)));
            }
        }

        /// <summary>
        /// Null or empty terms are skipped, and every remaining term must appear in search_text.
        /// Two terms A and B become two like conditions joined by AND.
        /// </summary>
        internal static string UrunGenelAramaSorguGetir(List<string> aramaAnahtar, MustahzarAramaDetay aramaDetay)
        {
            string aramaSorgu = string.Empty;
            foreach (string aramaKelimesi in aramaAnahtar)
            {
                if (!string.IsNullOrEmpty(aramaKelimesi))
                {
                    if (aramaDetay != null && aramaDetay.AramaTipi == AramaTipi.Baslar)
                    {
                        aramaSorgu += string.Format(" AND search_text like '{0}%' ", SqlMetniKacisla(UppercaseHelper.ToUpperCaseString(aramaKelimesi)));
                    }
                    else
                    {
                        aramaSorgu += string.Format(" AND search_text like '%{0}%' ", SqlMetniKacisla(UppercaseHelper.ToUpperCaseString(aramaKelimesi)));
                    }
                }
            }
            // The length check skips the strip when no term contributed, so the result is an empty
            // string instead of an exception.
            if (aramaSorgu.Length > 4)
            {
                aramaSorgu = aramaSorgu.Remove(0, 4);
            }
            return aramaSorgu;
        }
        
        /// <summary>
        /// Leading zeros are trimmed before a contains match, so 00869 searches for %869% in the
        /// main barcode or in any ralsarel_tbl_ek_barkod row. urunBarkod must not be null.
        /// </summary>
        internal static string BarkodSorguGetir(string urunBarkod)
        {      
            return " (urun_barkod like '%" + SqlMetniKacisla(urunBarkod.TrimStart('0')) + "%' OR urun_id in (SELECT barkod.urun_id FROM ralsarel_tbl_ek_barkod barkod WHERE barkod.urun_barkod like '%" + SqlMetniKacisla(urunBarkod.TrimStart('0')) + "%'))";
        }

        /// <summary>
        /// The result is empty when neither flag is set. aramaDetay is dereferenced, so it must not
        /// be null.
        /// </summary>
        internal static string SatisListesiSorguGetir(MustahzarAramaDetay aramaDetay)
        {
            string sorgu = string.Empty;

            if (aramaDetay.SatisListesiGoster)
            {
                sorgu += " AND satis_listesi_aktif=TRUE ";
            }

            if (aramaDetay.Satis)
            {
                // Rows with satis_filtreleme_tipi 3 pass only when stok_miktari is above zero;
                // every other filter type passes whatever the stock.
                sorgu += " AND ((satis_filtreleme_tipi=3 AND stok_miktari > 0) OR satis_filtreleme_tipi<>3) ";
            }

            return sorgu;
        }

        /// <summary>
        /// Matches exact barcodes through a text array literal such as '{a,b}'::text[] compared
        /// with = SOME, against both the main and the extra barcodes. Leading zeros are kept here.
        /// </summary>
        internal static string BarkodListSorguGetir(List<string> urunBarkodList)
        {
            return " urun_barkod = SOME('{" + string.Join(",", urunBarkodList.Select(SqlMetniKacisla)) + "}'::text[]) OR urun_id in (SELECT barkod.urun_id FROM ralsarel_tbl_ek_barkod barkod WHERE barkod.urun_barkod = SOME ('{" + string.Join(",", urunBarkodList.Select(SqlMetniKacisla)) + "}'::text[]))";
        }   

        /// <summary>
        /// Keeps products that have at least one ralsarel_rpt_envanter_takip row whose islem_tipi
        /// is not 10, 11 or 12.
        /// </summary>
        internal static string HareketliUrunSorguGetir()
        {
            return "urun_id IN( SELECT DISTINCT(urun_id)FROM ralsarel_rpt_envanter_takip WHERE(islem_tipi != 10 AND islem_tipi != 11 AND islem_tipi != 12))";
        }

        /// <summary>
        /// Builds the same AND chain on urun_adi from the raw terms, without case conversion. Empty
        /// terms are not skipped, so an empty term yields like '%%'.
        /// </summary>
        internal static string UrunAdiSorguGetir(List<string> urunAdiList, AramaDetay aramaDetay)
        {
            string urunAdiSorgu = string.Empty;

            foreach (string urunAdi in urunAdiList)
            {
                if (aramaDetay != null && aramaDetay.AramaTipi == AramaTipi.Baslar)
                {
                    urunAdiSorgu += string.Format(" AND urun_adi like '{0}%' ", SqlMetniKacisla(urunAdi));
                }
                else
                {
                    urunAdiSorgu += string.Format(" AND urun_adi like '%{0}%' ", SqlMetniKacisla(urunAdi));
                }
            }
            if (urunAdiSorgu.Length > 4)
            {
                urunAdiSorgu = urunAdiSorgu.Remove(0, 4);
            }
            return urunAdiSorgu;
        }
    }
}
