/*
 * Reads cari, patient and institution records from PostgreSQL views and tables and maps the rows
 * into the project's row objects. Every public method follows the same path: build SQL text, get
 * an executer from Build.GetCommandExecuter, run ExecuteReaderCommand, and, when the result
 * reports HasValue, map rows of its first table. Failures go to the catch, which logs and falls
 * through to a per-method fallback: null, an empty string, 0 or an empty list. The paged searches
 * assemble their WHERE, ORDER and LIMIT pieces from SelectQueryBuilder and add page totals, while
 * free-text inputs pass through SqlMetin before being quoted into the SQL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Devart.Data.PostgreSql;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Common.StaticData.CariSelect.Helpers;
using RALSAREL.Common.StaticData.CariSelect.Objects;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Common.StaticData.CariSelect
{
    /// <summary>
    /// Cari gelir
    /// </summary>
    public static class CariSelector
    {
        /// <summary>
        /// Class-wide logger; only CariKurumListe writes to it, and every other method records
        /// failures through SystemHelpers.SaveExceptionLog instead.
        /// </summary>
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// cari idsine gore cari gelir
        /// </summary>
        public static ralsarel_view_cari CariById(int cariId, CariAramaDetay aramaDetay = null)
        {
            // The column list comes from aramaDetay, which may be null, so callers without search
            // details still get whatever columns SelectQueryBuilder chooses by default.
            var sutunListesi = SelectQueryBuilder.SutunListesiGetir(aramaDetay);

            // The integer id is placed straight into the SQL text; being an int, it can only
            // render as digits and an optional minus sign.
            var query = $@"SELECT {sutunListesi} FROM ralsarel_view_cari WHERE id = {cariId}";

            var cmd = Build.GetCommandExecuter();

            try
            {
                // Execution sits inside the try, so database errors and mapping errors on the next
                // lines end in the same catch and make the method return null.
                var result = cmd.ExecuteReaderCommand(query);

                if (result.HasValue)
                {
                    // Only the first row is mapped, so if several rows shared this id, the rest
                    // would be ignored.
                    return result.FirstTable.Rows[0].MapSingleObject<ralsarel_view_cari>();
                }

            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed; callers see only the null returned below
                // and cannot tell an error from a missing row.
                SystemHelpers.SaveExceptionLog(ex);
            }

            // Reached both when the query returned no value and after a caught exception.
            return null;
        }


        /// <summary>
        /// Hasta Id ile hastanin sicil numarasini donderir
        /// </summary>
        public static string HastaSicilById(int cariId)
        {
            // All columns are selected so that MapSingleObject can fill the whole
            // ralsarel_tbl_cari_hasta object, even though only the sicil number is returned.
            var query = $@"SELECT * FROM ralsarel_tbl_cari_hasta WHERE id = {cariId}";

            var cmd = Build.GetCommandExecuter();

            try
            {
                var result = cmd.ExecuteReaderCommand(query);

                if (result.HasValue)
                {

                    ralsarel_tbl_cari_hasta hastaIceriSonuc = result.FirstTable.Rows[0].MapSingleObject<ralsarel_tbl_cari_hasta>();
                    // A found patient without a sicil number gives a single space, while the empty
                    // string at the end means no row or an error, so callers can tell the two
                    // cases apart.
                    return hastaIceriSonuc.kurum_1_sicil_no==null? " ": hastaIceriSonuc.kurum_1_sicil_no;
                }

            }
            catch (Exception ex)
            {
                SystemHelpers.SaveExceptionLog(ex);
            }

            // Empty string for a missing patient or a logged exception, as opposed to the single
            // space above.
            return "";
        }

        /// <summary>
        /// Satis fatura id ile islemi yapan kullanicinin adini donderir
        /// </summary>
        public static string IslemiYapanById(int id)
        {
            // Joins the sale's user-info rows to the users table and keeps at most one row, so
            // with several users on one sales invoice only one user name, in no set order, is
            // returned.
            var query = $@"SELECT  etk.kullanici_adi  FROM public.ralsarel_tbl_satis_kullanici_bilgi x inner join ralsarel_tbl_kullanicilar etk  on x.kullanici_id = etk.id where x.satis_fatura_id  = {id} Limit 1";

            var cmd = Build.GetCommandExecuter();

            try
            {
                var result = cmd.ExecuteReaderCommand(query);

                if (result.HasValue)
                {

                    var IceriSonuc = result.FirstTable.Rows[0][0].ToString();
                    // Like HastaSicilById, a single space is kept apart from the empty string
                    // returned on no result or error.
                    return IceriSonuc == null ? " " : IceriSonuc;
                }

            }
            catch (Exception ex)
            {
                SystemHelpers.SaveExceptionLog(ex);
            }

            return "";
        }


        /// <summary>
        /// Hasta Id ile hasta bilgilerini donderir
        /// </summary>
        public static ralsarel_tbl_cari_hasta HastaById(int hastaId)
        {
            var query = $@"SELECT * FROM ralsarel_tbl_cari_hasta WHERE id = {hastaId}";

            var cmd = Build.GetCommandExecuter();

            try
            {
                var result = cmd.ExecuteReaderCommand(query);

                if (result.HasValue)
                {

                    // Same lookup as HastaSicilById, but the whole mapped patient object is
                    // returned instead of one field.
                    return result.FirstTable.Rows[0].MapSingleObject<ralsarel_tbl_cari_hasta>();
                }

            }
            catch (Exception ex)
            {
                SystemHelpers.SaveExceptionLog(ex);
            }

            return null;
        }

        /// <summary>
        /// Cari Id ile kurum kodu bilgisi donderir
        /// </summary>
        public static string KurumKoduByKurumId(int cariId)
        {
            // Although the parameter is named cariId, it is matched against the id column of
            // ralsarel_tbl_cari_kurum.
            var query = $@"SELECT * FROM ralsarel_tbl_cari_kurum WHERE id = {cariId}";

            var cmd = Build.GetCommandExecuter();

            try
            {
                var result = cmd.ExecuteReaderCommand(query);

                if (result.HasValue)
                {

                    ralsarel_tbl_cari_kurum hastaIceriSonuc = result.FirstTable.Rows[0].MapSingleObject<ralsarel_tbl_cari_kurum>();


                    // A null kurumkodu gives a single space, while the final return gives an empty
                    // string for no row or an error.
                    return hastaIceriSonuc.kurumkodu==null? " ": hastaIceriSonuc.kurumkodu;
                }

            }
            catch (Exception ex)
            {
                SystemHelpers.SaveExceptionLog(ex);
            }

            return "";
        }



        /// <summary>
        /// Cari idsine gore cari gelir
        /// </summary>
        public static CariAramaSonuc CariByIdListe(List<int> cariIdList, int currentPage = 0, CariAramaDetay aramaDetay = null)
        {
            // Builds the four query pieces separately; the same currentPage and aramaDetay drive
            // both the LIMIT clause here and the page figures put into the result below.
            var sutunListesi = SelectQueryBuilder.SutunListesiGetir(aramaDetay);
            // SorguTipi.Cari tells the builder which kind of id filter to produce from the list.
            var idSorgu = SelectQueryBuilder.IdSorguGetir(cariIdList, SorguTipi.Cari);
            var siralamaSorgu = SelectQueryBuilder.SiralamaSorguGetir(aramaDetay);
            var limitSorgu = SelectQueryBuilder.LimitSorguGetir(currentPage, aramaDetay);

            // The fragments are joined with spaces in WHERE, ORDER, LIMIT order, so each builder
            // method must return text that fits its position.
            var query =
                $@"SELECT {sutunListesi} FROM ralsarel_view_cari WHERE {idSorgu} {siralamaSorgu} {limitSorgu}";

            var cmd = Build.GetCommandExecuter();

            try
            {
                var result = cmd.ExecuteReaderCommand(query);

                if (result.HasValue)
                {
                    // All rows of the first table, meaning the current page, are mapped to an
                    // array of view objects.
                    var cariIceriSonucListesi = result.FirstTable.MapMultipleObjectToArray<ralsarel_view_cari>();
                    // The total match count is read from the full_count column of the first row as
                    // a long and cast to int; if that column is missing, Field throws, the catch
                    // logs it and the method returns null.
                    var toplamAdet = (int)result.FirstTable.Rows[0].Field<long>("full_count");
                    // The page size is chosen here for the page count: for example, an aramaDetay
                    // whose SayfaBoyutu is 50 gives 50, while a null aramaDetay or an unset
                    // SayfaBoyutu leaves VarsayilanSayfaBoyutu.
                    int? sayfaboyutu = SelectQueryBuilder.VarsayilanSayfaBoyutu;
                    if (aramaDetay != null)
                    {
                        if (aramaDetay.SayfaBoyutu.HasValue)
                        {
                            sayfaboyutu = aramaDetay.SayfaBoyutu.Value;
                        }
                    }

                    // Sayfa echoes the requested page, and ToplamSayfa comes from
                    // CalculationHelper.DivideRoundingUp applied to the total count and the page
                    // size chosen above.
                    return new CariAramaSonuc
                    {
                        CariListe = cariIceriSonucListesi,
                        Sayfa = currentPage,
                        ToplamAdet = toplamAdet,
                        ToplamSayfa = CalculationHelper.DivideRoundingUp(toplamAdet, sayfaboyutu.Value)
                    };

                }

            }
            catch (Exception ex)
            {
                SystemHelpers.SaveExceptionLog(ex);
            }

            return null;
        }


        /// <summary>
        ///  Genel arama sonuçları
        /// </summary>
        public static CariAramaSonuc CariGenelArama(string aramaAnahtar, int cariType = 0, int currentPage = 0, CariAramaDetay aramaDetay = null)
        {
            // Wraps a single search key in a one-element list and delegates, so both overloads
            // share one query path and one fallback.
            return CariGenelArama(new List<string> { aramaAnahtar }, cariType, currentPage, aramaDetay);
        }
        /// <summary>
        ///  Genel arama sonuçları
        /// </summary>
        public static CariAramaSonuc CariGenelArama(List<string> aramaAnahtarList, int cariType = 0, int currentPage = 0, CariAramaDetay aramaDetay = null)
        {
            var sutunListesi = SelectQueryBuilder.SutunListesiGetir(aramaDetay);
            // The WHERE condition is built from every key together with cariType and aramaDetay; a
            // cariType of 0 is simply passed on, and its meaning is left to CariAramaSorguGetir.
            var cariAramaSorgu = SelectQueryBuilder.CariAramaSorguGetir(aramaAnahtarList, cariType, aramaDetay);
            var siralamaSorgu = SelectQueryBuilder.SiralamaSorguGetir(aramaDetay);
            var limitSorgu = SelectQueryBuilder.LimitSorguGetir(currentPage, aramaDetay);

            var query =
                $@"SELECT {sutunListesi} FROM ralsarel_view_cari WHERE {cariAramaSorgu} {siralamaSorgu} {limitSorgu}";

            var cmd = Build.GetCommandExecuter();

            try
            {
                var result = cmd.ExecuteReaderCommand(query);

                if (result.HasValue)
                {
                    var cariIceriSonucListesi = result.FirstTable.MapMultipleObjectToArray<ralsarel_view_cari>();
                    // Same full_count read as in CariByIdListe; a missing column leads to the
                    // logged exception and a null result.
                    var toplamAdet = (int)result.FirstTable.Rows[0].Field<long>("full_count");
                    int? sayfaboyutu = SelectQueryBuilder.VarsayilanSayfaBoyutu;
                    if (aramaDetay != null)
                    {
                        if (aramaDetay.SayfaBoyutu.HasValue)
                        {
                            sayfaboyutu = aramaDetay.SayfaBoyutu.Value;
                        }
                    }
                    // The result shape and page calculation match CariByIdListe, so a change to
                    // one should usually be mirrored in the other.
                    return new CariAramaSonuc
                    {
                        CariListe = cariIceriSonucListesi,
                        Sayfa = currentPage,
                        ToplamAdet = toplamAdet,
                        ToplamSayfa = CalculationHelper.DivideRoundingUp(toplamAdet, sayfaboyutu.Value)
                    };

                }

            }
            catch (Exception ex)
            {
                SystemHelpers.SaveExceptionLog(ex);
            }

            return null;
        }

        /// <summary>
        /// Ticarethane içeriğindeki hastaları kontrol etmek için kullanılan bir fonksiyon
        /// TCKN Ralsarel_view_cari  ticarethane içerisinden alıcının tckn bilgisi ile kontrol sağlanmaktadır
        /// </summary>
        public static ralsarel_view_cari CariByTckn(string tckn, CariAramaDetay aramaDetay = null)
        {
            var sutunListesi = SelectQueryBuilder.SutunListesiGetir(aramaDetay);

            // The view ralsarel_view_cari_hasta_search is matched on an exact tckn, with the value
            // quote-doubled by SqlMetin; a null tckn becomes an empty literal, because C#
            // interpolates null as an empty string.
            var query = $@"SELECT {sutunListesi} FROM ralsarel_view_cari_hasta_search WHERE tckn = '{SqlMetin(tckn)}'";

            var cmd = Build.GetCommandExecuter();

            try
            {
                var result = cmd.ExecuteReaderCommand(query);

                if (result.HasValue)
                {
                    return result.FirstTable.Rows[0].MapSingleObject<ralsarel_view_cari>();
                }

            }
            catch (Exception ex)
            {
                SystemHelpers.SaveExceptionLog(ex);
            }

            return null;
        }

        /// <summary>
        /// Ticarethane içeriğindeki firmaları kontrol etmek için kullanılan bir fonksiyon
        /// vkn  Ralsarel_view_cari  ticarethane içerisinden alıcının vergi bilgisi ile kontrol sağlanmaktadır
        /// </summary>
        public static ralsarel_view_cari CariByVkn(string vkn)
        {

            // Unions the depot, institution and pharmacy tables into one shape, tagging them with
            // the constant cari_tipi 2, 6 and 3, and keeps only rows whose vergi_no is neither
            // null nor empty before comparing it to the given vkn.
            var query = $@"select * from 
(select id, depoadi as cariadi, 2 AS cari_tipi, depoadi as carikisaadi, vergino as vergi_no from ralsarel_tbl_cari_depo 
union
select id, kurumadi as cariadi, 6 AS cari_tipi, kurumadi as carikisaadi, vergino as vergi_no from ralsarel_tbl_cari_kurum  
union
select id, eczaneadi as cariadi, 3 AS cari_tipi, eczaneadi as carikisaadi, vergino as vergi_no from ralsarel_tbl_cari_eczane) 
as tbl where  (tbl.vergi_no is not null and tbl.vergi_no !='' ) and tbl.vergi_no = '{SqlMetin(vkn)}'";

            var cmd = Build.GetCommandExecuter();

            try
            {
                var result = cmd.ExecuteReaderCommand(query);

                if (result.HasValue)
                {
                    // If the same tax number exists in more than one table, several rows come
                    // back, and with no ORDER BY only the first, in no set order, is mapped;
                    // columns the union does not supply are left unset by the mapping.
                    return result.FirstTable.Rows[0].MapSingleObject<ralsarel_view_cari>();
                }

            }
            catch (Exception ex)
            {
                SystemHelpers.SaveExceptionLog(ex);
            }

            return null;
        }

        /// <summary>
        /// Ticarethane içeriğindeki müşteri listesi gonderir
        /// TCKN  Ralsarel_view_cari  ticarethane içerisinden alıcının tckn bilgisi ile kontrol sağlanmaktadır
        /// </summary>
        public static List<ralsarel_view_cari> CariListByTckn(string tckn, CariAramaDetay aramaDetay = null, int limit = 0)
        {
            var sutunListesi = SelectQueryBuilder.SutunListesiGetir(aramaDetay);

            // LIKE with % on both sides makes this a substring match, so a partial tckn such as
            // the first few digits returns every patient whose tckn contains it.
            var query = $@"SELECT {sutunListesi} FROM ralsarel_view_cari_hasta_search WHERE tckn LIKE '%{SqlMetin(tckn)}%'";

            // A limit of 0 or below adds no LIMIT clause, so all matching rows are returned.
            if (limit > 0)
            {
                query += $" LIMIT {limit}";
            }

            var cmd = Build.GetCommandExecuter();

            try
            {
                var result = cmd.ExecuteReaderCommand(query);

                if (result.HasValue)
                {
                    // Returns a List, unlike the paged searches, which return an array wrapped in
                    // CariAramaSonuc; null means no value or an error.
                    return result.FirstTable.MapMultipleObject<ralsarel_view_cari>();
                }

            }
            catch (Exception ex)
            {
                SystemHelpers.SaveExceptionLog(ex);
            }

            return null;
        }

        /// <summary>
        /// Ticarethane içeriğindeki cariyi gln bilgisi ile gonderir
        /// </summary>
        public static ralsarel_view_cari CariByGln(string gln, CariAramaDetay aramaDetay = null)
        {
            var sutunListesi = SelectQueryBuilder.SutunListesiGetir(aramaDetay);

            // Exact match on gln against the general cari view, not the patient search view used
            // by the tckn lookups.
            var query = $@"SELECT {sutunListesi} FROM ralsarel_view_cari WHERE gln = '{SqlMetin(gln)}'";

            var cmd = Build.GetCommandExecuter();

            try
            {
                var result = cmd.ExecuteReaderCommand(query);

                if (result.HasValue)
                {
                    return result.FirstTable.Rows[0].MapSingleObject<ralsarel_view_cari>();
                }
            }
            catch (Exception ex)
            {
                SystemHelpers.SaveExceptionLog(ex);
            }

            return null;
        }

        /// <summary>
        /// CariAllByTckn
        /// TC ile firma ve kurumları arama yapıyor
        /// </summary>
        public static ralsarel_view_cari CariAllByTckn(string gln, CariAramaDetay aramaDetay = null)
        {
            var sutunListesi = SelectQueryBuilder.SutunListesiGetir(aramaDetay);

            // The argument named gln is compared with the tckn column of ralsarel_view_cari, which
            // covers more cari kinds than the patient-only search view used by CariByTckn.
            var query = $@"SELECT {sutunListesi} FROM ralsarel_view_cari WHERE tckn = '{SqlMetin(gln)}'";

            var cmd = Build.GetCommandExecuter();

            try
            {
                var result = cmd.ExecuteReaderCommand(query);

                if (result.HasValue)
                {
                    return result.FirstTable.Rows[0].MapSingleObject<ralsarel_view_cari>();
                }
            }
            catch (Exception ex)
            {
                SystemHelpers.SaveExceptionLog(ex);
            }

            return null;
        }

        /// <summary>
        /// Cari ad
        /// </summary>
        /// <param name="ad">Cari Ad</param>
        public static ralsarel_view_cari CariByAd(string ad, CariAramaDetay aramaDetay = null)
        {
            var sutunListesi = SelectQueryBuilder.SutunListesiGetir(aramaDetay);

            // Exact, case-sensitive match on cariadi as PostgreSQL compares text; only the first
            // matching row is mapped.
            var query = $@"SELECT {sutunListesi} FROM ralsarel_view_cari WHERE cariadi = '{SqlMetin(ad)}'";

            var cmd = Build.GetCommandExecuter();

            try
            {
                var result = cmd.ExecuteReaderCommand(query);

                if (result.HasValue)
                {
                    return result.FirstTable.Rows[0].MapSingleObject<ralsarel_view_cari>();
                }

            }
            catch (Exception ex)
            {
                SystemHelpers.SaveExceptionLog(ex);
            }

            return null;
        }

        /// <summary>
        /// Cari ad
        /// </summary>
        /// <param name="ad">Cari Ad</param>
        public static ralsarel_view_cari CariByAdSplit(string ad, int cariType, CariAramaDetay aramaDetay = null)
        {
            var sutunListesi = SelectQueryBuilder.SutunListesiGetir(aramaDetay);

            // The cari type must match exactly while the name is matched as a substring, so among
            // several partial matches only the first row returned is kept.
            var query = $@"SELECT {sutunListesi} FROM ralsarel_view_cari WHERE cari_tipi={cariType} AND cariadi  LIKE '%{SqlMetin(ad)}%'";

            var cmd = Build.GetCommandExecuter();

            try
            {
                var result = cmd.ExecuteReaderCommand(query);

                if (result.HasValue)
                {
                    // With no ORDER BY, which of several partial-name matches comes first is not
                    // fixed.
                    return result.FirstTable.Rows[0].MapSingleObject<ralsarel_view_cari>();
                }

            }
            catch (Exception ex)
            {
                SystemHelpers.SaveExceptionLog(ex);
            }

            return null;
        }

        /// <summary>
        /// Cari kısa ad
        /// </summary>
        /// <param name="cariKisaAdi">Cari Kısa Ad</param>
        public static ralsarel_view_cari CariByCariKisaAdi(string cariKisaAdi, CariAramaDetay aramaDetay = null)
        {
            var sutunListesi = SelectQueryBuilder.SutunListesiGetir(aramaDetay);

            var query = $@"SELECT {sutunListesi} FROM ralsarel_view_cari WHERE carikisaadi = '{SqlMetin(cariKisaAdi)}'";

            var cmd = Build.GetCommandExecuter();

            try
            {
                var result = cmd.ExecuteReaderCommand(query);

                if (result.HasValue)
                {
                    return result.FirstTable.Rows[0].MapSingleObject<ralsarel_view_cari>();
                }

            }
            catch (Exception ex)
            {
                SystemHelpers.SaveExceptionLog(ex);
            }

            return null;
        }

        public static decimal CariGrupBorcGetirByGrupid(int cari_grup_id)
        {
            // Sums borc_bakiye over every patient in the group; the group id is an int appended
            // with ToString.
            var query = $@"SELECT SUM(borc_bakiye) FROM ralsarel_tbl_cari_hasta WHERE hasta_cari_grup_id =" + cari_grup_id.ToString();

            var cmd = Build.GetCommandExecuter();

            try
            {
                var result = cmd.ExecuteReaderCommand(query);

                if (result.HasValue)
                {
                    // When no patient belongs to the group, SUM yields SQL NULL, and
                    // Convert.ToDecimal on DBNull throws, so that case is logged in the catch and
                    // also ends in 0.
                    return Convert.ToDecimal(result.FirstTable.Rows[0].ItemArray[0]);
                }
            }
            catch (Exception ex)
            {
                SystemHelpers.SaveExceptionLog(ex);
            }

            // Zero covers no value, an empty group and any logged failure alike.
            return 0;
        }

        public static ralsarel_view_cari CariByIdDepoKurumEczane(int cari_id)
        {

            // Uses the same three-table union as CariByVkn, adding uts_kurum_kodu and filtering by
            // id; ids are separate per table, so one id can match a depot, an institution and a
            // pharmacy at once.
            var query = $@"select * from (select id, depoadi as cariadi, 2 AS cari_tipi, depoadi as carikisaadi, vergino as vergi_no,uts_kurum_kodu from ralsarel_tbl_cari_depo 
 union 
 select id, kurumadi as cariadi, 6 AS cari_tipi, kurumadi as carikisaadi, vergino as vergi_no,uts_kurum_kodu from ralsarel_tbl_cari_kurum 
 union 
 select id, eczaneadi as cariadi, 3 AS cari_tipi, eczaneadi as carikisaadi, vergino as vergi_no,uts_kurum_kodu from ralsarel_tbl_cari_eczane) 
 as tbl where  tbl.id = '{cari_id}';";

            var cmd = Build.GetCommandExecuter();

            try
            {
                var result = cmd.ExecuteReaderCommand(query);

                if (result.HasValue)
                {
                    // Only the first of possibly several union rows is mapped, and its cari_tipi
                    // (2, 3 or 6) shows which table it came from.
                    return result.FirstTable.Rows[0].MapSingleObject<ralsarel_view_cari>();
                }
            }
            catch (Exception ex)
            {
                SystemHelpers.SaveExceptionLog(ex);
            }

            return null;
        }


        /// <summary>
        /// A cari_id of 0 or below lists every institution, while a positive value restricts the
        /// list to that id.
        /// </summary>
        public static List<ralsarel_tbl_cari_kurum> CariKurumListe(int cari_id = 0)
        {
            // Pre-filled with an empty list, so callers always get a list, never null, even on no
            // result or error.
            List<ralsarel_tbl_cari_kurum> cariKurumList = new List<ralsarel_tbl_cari_kurum>();
            string query = string.Empty;

            if (cari_id > 0)
            {
                query = $"SELECT * FROM ralsarel_tbl_cari_kurum WHERE id = {cari_id};";
            }
            else
            {
                query = "SELECT * FROM ralsarel_tbl_cari_kurum;";
            }

            var cmd = Build.GetCommandExecuter();
            try
            {
                var result = cmd.ExecuteReaderCommand(query);

                if (result.HasValue)
                {
                    // The mapped array is copied into a new List, which replaces the empty
                    // default.
                    cariKurumList = result.FirstTable.MapMultipleObjectToArray<ralsarel_tbl_cari_kurum>().ToList();
                }
            }
            catch (Exception ex)
            {
                // Unlike the other methods, errors here go to the class logger with a fixed
                // message, not to SystemHelpers.
                log.Error("[CariSelector] CariKurumListe metodunda bir hata oluştu.", ex);
            }

            return cariKurumList;
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' SQL literal, for example
        /// O'Brien becomes O''Brien; null input returns null.
        /// </summary>
        private static string SqlMetin(string deger)
        {
            // Nothing else is escaped, so % and _ keep their wildcard meaning when the result is
            // used inside a LIKE pattern.
            return deger?.Replace("'", "''");
        }
    }
}
