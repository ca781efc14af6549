/*
 * Builds SQL text for product lookups against the product view and the base product table, runs it
 * through a command executer fetched on each call, and maps the first result table into product
 * objects. Most methods share one shape: they assemble clauses, often from SelectQueryBuilder and
 * a MustahzarAramaDetay, then execute the SQL and map the rows. Any exception inside the try is
 * logged, and the method then returns null, an empty list or a fallback value. Paged searches read
 * a full_count column from the first row and divide it by a page size taken from the search detail
 * or from SelectQueryBuilder's shared default, which UrunGenelArama overwrites with this class's
 * own default. UrunlerFiltreSql only returns filter SQL and runs nothing.
 */
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.Mustahzar;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Filters;
using AramaTipi = RALSAREL.Common.Objects.Filters.AramaTipi;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Common.StaticData.CariSelect.Helpers;
using RALSAREL.Common.StaticData.CariSelect.Objects;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;

namespace RALSAREL.Common.StaticData.CariSelect
{
    public static class UrunlerSelector
    {
        /// <summary>
        /// Logger tied to the declaring type found by reflection, so its entries carry this class's
        /// name.
        /// </summary>
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// In this class, only UrunGenelArama copies this value into
        /// SelectQueryBuilder.VarsayilanSayfaBoyutu. Until a general search has run, the other
        /// paged methods use whatever default SelectQueryBuilder already holds, so changing this
        /// field reaches them only after that call.
        /// </summary>
        public static int VarsayilanSayfaBoyutu = 500;

        /// <summary>
        /// Doubles each single quote so the value can sit inside a single-quoted SQL literal; for
        /// example A'B becomes A''B. A null value stays null, and string interpolation renders it
        /// as nothing.
        /// </summary>
        private static string TirnakKacir(string deger)
        {
            return deger?.Replace("'", "''");
        }

        /// <summary>
        /// Returns the first row for the id from the view, with the column list chosen by the
        /// search detail. Returns null when no row matches or the query fails.
        /// </summary>
        public static ralsarel_view_mustahzar_static_data UrunById(int urunId, MustahzarAramaDetay aramaDetay = null)
        {
            string secim = SelectQueryBuilder.SutunListesiGetir(aramaDetay);
            string sql = $"SELECT {secim} " +
                $"FROM ralsarel_view_mustahzar_static_data " +
                $"WHERE urun_id = {urunId}";

            // The executer is fetched outside the try block, so an error while obtaining it
            // reaches the caller. Only execution and mapping errors are logged and turned into the
            // fallback value; the same holds in every method below.
            ICommandExecuter commExec = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var reader = commExec.ExecuteReaderCommand(sql);


                // Rows[0] is read only when the reader reports a value; otherwise control falls
                // through to return null.
                if (reader.HasValue)
                {
                    return MappingHelper.MapSingleObject<ralsarel_view_mustahzar_static_data>(reader.FirstTable.Rows[0]);
                }
            }
            catch (Exception ex)
            {
                // No match and a failure both end in null, so callers cannot tell them apart from
                // the return value alone.
                log.Error("[UrunById] -  ürünler çekilemedi ", ex);
            }

            return null;
        }

        /// <summary>
        /// Selects every view column for rows matching the barcode predicate from
        /// SelectQueryBuilder and maps only the first row. When several products match, the row
        /// order returned by the database decides which one comes back.
        /// </summary>
        public static ralsarel_view_mustahzar_static_data UrunStaticDataByBarkod(string urunBarkod)
        {
            string barkodSorgu = SelectQueryBuilder.BarkodSorguGetir(urunBarkod);
            string sql = $"SELECT * FROM ralsarel_view_mustahzar_static_data " +
                $"WHERE {barkodSorgu}";

            ICommandExecuter commExec = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var reader = commExec.ExecuteReaderCommand(sql);


                if (reader.HasValue)
                {
                    return MappingHelper.MapSingleObject<ralsarel_view_mustahzar_static_data>(reader.FirstTable.Rows[0]);
                }
            }
            catch (Exception ex)
            {
                log.Error("[UrunStaticDataByBarkod] -  ürünler çekilemedi ", ex);
            }

            return null;
        }

        /// <summary>
        /// Same flow as UrunById, but reads the base product table, so the result type and the
        /// selectable columns come from ralsarel_tbl_mustahzar_temel rather than the view.
        /// </summary>
        public static ralsarel_tbl_mustahzar_temel MustahzarTemelById(int urunId, MustahzarAramaDetay aramaDetay = null)
        {
            string secim = SelectQueryBuilder.SutunListesiGetir(aramaDetay);
            string sql = $"SELECT {secim} " +
                $"FROM ralsarel_tbl_mustahzar_temel " +
                $"WHERE urun_id = {urunId}";

            ICommandExecuter commExec = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var reader = commExec.ExecuteReaderCommand(sql);


                if (reader.HasValue)
                {
                    return MappingHelper.MapSingleObject<ralsarel_tbl_mustahzar_temel>(reader.FirstTable.Rows[0]);
                }
            }
            catch (Exception ex)
            {
                log.Error("[MustahzarTemelById] -  ürünler çekilemedi ", ex);
            }

            return null;
        }

        public static ralsarel_tbl_mustahzar_temel MustahzarTemelByBarkod(string urunBarkod, MustahzarAramaDetay aramaDetay = null)
        {
            string secim = SelectQueryBuilder.SutunListesiGetir(aramaDetay);
            string sql = $"SELECT {secim} " +
                $"FROM ralsarel_tbl_mustahzar_temel " +
                $"WHERE urun_barkod LIKE '%{TirnakKacir(urunBarkod)}%'";

            ICommandExecuter commExec = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var reader = commExec.ExecuteReaderCommand(sql);


                if (reader.HasValue)
                {
                    return MappingHelper.MapSingleObject<ralsarel_tbl_mustahzar_temel>(reader.FirstTable.Rows[0]);
                }
            }
            catch (Exception ex)
            {
                log.Error("[MustahzarTemelByBarkod] -  ürünler çekilemedi ", ex);
            }

            return null;
        }

        /// <summary>
        /// Returns every view row whose olcu equals the given value as a collection, or null when
        /// nothing is found or the query fails.
        /// </summary>
        public static IList<ralsarel_view_mustahzar_static_data> UrunByOlcuListe(int olcu, MustahzarAramaDetay aramaDetay = null)
        {
            string secim = SelectQueryBuilder.SutunListesiGetir(aramaDetay);
            string sql = $"SELECT {secim} " +
                $"FROM ralsarel_view_mustahzar_static_data " +
                $"WHERE olcu = {olcu}";

            ICommandExecuter commExec = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var reader = commExec.ExecuteReaderCommand(sql);


                if (reader.HasValue)
                {
                    return MappingHelper.MapMultipleObjectToCollection<ralsarel_view_mustahzar_static_data>(reader.FirstTable);
                }
            }
            catch (Exception ex)
            {
                log.Error("[UrunByOlcuListe] -  ürünler çekilemedi ", ex);
            }

            return null;
        }

        public static IList<ralsarel_view_mustahzar_static_data> UrunListByIdList(List<int> urunId, MustahzarAramaDetay aramaDetay = null)
        {
            string secim = SelectQueryBuilder.SutunListesiGetir(aramaDetay);
            string sql = $"SELECT {secim}  FROM ralsarel_view_mustahzar_static_data " +
                $"WHERE urun_id IN({String.Join(",", urunId.ToArray())})";

            ICommandExecuter commExec = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var reader = commExec.ExecuteReaderCommand(sql);


                if (reader.HasValue)
                {
                    return MappingHelper.MapMultipleObjectToCollection<ralsarel_view_mustahzar_static_data>(reader.FirstTable);
                }
            }
            catch (Exception ex)
            {
                log.Error("[UrunListByIdList] -  ürünler çekilemedi ", ex);
            }

            return null;
        }

        /// <summary>
        /// Base-table counterpart of UrunListByIdList; it joins the id list the same way, with the
        /// same null and empty-list behaviour.
        /// </summary>
        public static IList<ralsarel_tbl_mustahzar_temel> MustahzarTemelListByIdList(List<int> urunId, MustahzarAramaDetay aramaDetay = null)
        {
            string secim = SelectQueryBuilder.SutunListesiGetir(aramaDetay);
            string sql = $"SELECT {secim}  FROM ralsarel_tbl_mustahzar_temel " +
                $"WHERE urun_id IN({String.Join(",", urunId.ToArray())})";

            ICommandExecuter commExec = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var reader = commExec.ExecuteReaderCommand(sql);


                if (reader.HasValue)
                {
                    return MappingHelper.MapMultipleObjectToCollection<ralsarel_tbl_mustahzar_temel>(reader.FirstTable);
                }
            }
            catch (Exception ex)
            {
                log.Error("[MustahzarTemelListByIdList] -  ürünler çekilemedi ", ex);
            }

            return null;
        }


        /// <summary>
        /// Paged lookup by id list. useInClause chooses between the builder's IN-clause predicate
        /// and its default id predicate, and both are built for SorguTipi.Mustahzar.
        /// </summary>
        public static UrunAramaSonuc UrunByIdListe(List<int> urunIdList, int currentPage = 0, MustahzarAramaDetay aramaDetay = null, bool useInClause = false)
        {
            string secim = SelectQueryBuilder.SutunListesiGetir(aramaDetay);
            string idSorgusu = useInClause ? SelectQueryBuilder.IdSorguGetirWithInClause(urunIdList, SorguTipi.Mustahzar) : SelectQueryBuilder.IdSorguGetir(urunIdList, SorguTipi.Mustahzar);
            string siralama = SelectQueryBuilder.SiralamaSorguGetir(aramaDetay);
            string limit = SelectQueryBuilder.LimitSorguGetir(currentPage, aramaDetay);
            // Clauses are concatenated in a fixed order: WHERE predicate, then ordering, then
            // limit. The limit text depends on currentPage and the search detail.
            string sql = $"SELECT {secim} FROM ralsarel_view_mustahzar_static_data WHERE {idSorgusu} {siralama} {limit}";

            ICommandExecuter commExec = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var reader = commExec.ExecuteReaderCommand(sql);


                if (reader.HasValue)
                {
                    // The whole returned page is mapped into an array, which becomes UrunListe.
                    var urunList = MappingHelper.MapMultipleObjectToArray<ralsarel_view_mustahzar_static_data>(reader.FirstTable);
                    // full_count is read from the first row as a 64-bit integer and narrowed to
                    // int, so the query must return that column. If the column is missing, the
                    // exception is caught and the method returns null.
                    int fullCount = (int)reader.FirstTable.Rows[0].Field<Int64>("full_count");
                    // The page size used for the page count is the search detail's SayfaBoyutu
                    // when it is set, otherwise SelectQueryBuilder's shared default.
                    int sayfaBoyutu = SelectQueryBuilder.VarsayilanSayfaBoyutu;

                    if (aramaDetay != null)
                    {
                        if (aramaDetay.SayfaBoyutu != null)
                        {
                            sayfaBoyutu = (int)aramaDetay.SayfaBoyutu;
                        }
                    }

                    // ToplamSayfa comes from CalculationHelper.DivideRoundingUp on the total count
                    // and the page size. Sayfa echoes the requested page rather than a value
                    // derived from the result.
                    return new UrunAramaSonuc()
                    {
                        UrunListe = urunList,
                        Sayfa = currentPage,
                        ToplamAdet = fullCount,
                        ToplamSayfa = CalculationHelper.DivideRoundingUp(fullCount, sayfaBoyutu)
                    };
                }
            }
            catch (Exception ex)
            {
                log.Error("[UrunByIdListe] -  ürünler çekilemedi ", ex);
            }

            return null;
        }

        /// <summary>
        /// Counts all view rows. Both an empty view and a failed query return 0.
        /// </summary>
        public static int UrunCount()
        {
            string sql = $"SELECT COUNT(*) FROM ralsarel_view_mustahzar_static_data";

            ICommandExecuter commExec = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var reader = commExec.ExecuteReaderCommand(sql);


                if (reader.HasValue)
                {
                    // COUNT(*) arrives as a database integer and Convert.ToInt32 narrows it. A
                    // count beyond int range throws inside the try and ends in 0.
                    return Convert.ToInt32(reader.FirstTable.Rows[0][0]);
                }
            }
            catch (Exception ex)
            {
                log.Error("[UrunCount] -  ürünler çekilemedi ", ex);
            }

            return 0;
        }

        public static string UrunAdiById(int urunId)
        {
            // Builds a one-column selection of urun_adi through the builder, so only the name is
            // fetched.
            string secim = SelectQueryBuilder.SutunListesiGetir(new MustahzarAramaDetay()
            {
                SutunListesi = new List<string>()
                {
                    "urun_adi"
                }
            });
            string sql = $"SELECT {secim} " +
                $"FROM ralsarel_view_mustahzar_static_data " +
                $"WHERE urun_id = {urunId}";

            ICommandExecuter commExec = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var reader = commExec.ExecuteReaderCommand(sql);


                if (reader.HasValue)
                {
                    // A null urun_adi in the row comes back as null, the same value as a missing
                    // row.
                    return reader.FirstTable.Rows[0].Field<string>("urun_adi");
                }
            }
            catch (Exception ex)
            {
                log.Error("[UrunAdiById] -  ürünler çekilemedi ", ex);
            }

            return null;
        }

        /// <summary>
        /// Passes the field name to the builder as the only column and reads the value back as a
        /// string. A non-string column makes Field&lt;string&gt; throw InvalidCastException, which
        /// is caught and logged, and the method returns null.
        /// </summary>
        public static string UrunFieldById(int urunId, string field)
        {
            string secim = SelectQueryBuilder.SutunListesiGetir(new MustahzarAramaDetay()
            {
                SutunListesi = new List<string>()
                {
                    field
                }
            });
            string sql = $"SELECT {secim} " +
                $"FROM ralsarel_view_mustahzar_static_data " +
                $"WHERE urun_id = {urunId}";

            ICommandExecuter commExec = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var reader = commExec.ExecuteReaderCommand(sql);


                if (reader.HasValue)
                {
                    return reader.FirstTable.Rows[0].Field<string>(field);
                }
            }
            catch (Exception ex)
            {
                log.Error("[UrunFieldById] -  ürünler çekilemedi ", ex);
            }

            return null;
        }

        public static UrunAramaSonuc UrunByBarkod(string urunBarkod)
        {
            // Looks five frames up the call stack. If a method exists there and its reflected type
            // is named GetBillList, the barcode is matched with leading zeros ignored through
            // UrunByBarkodAbsolute; otherwise the standard paged search runs. On a shallower stack
            // GetMethod yields null, and the null-conditional chain falls to the standard path, so
            // the result depends on how the call arrives.
            var stackFrame = new StackFrame(5);
            if (stackFrame.GetMethod()?.ReflectedType?.Name is String name && name.Equals("GetBillList"))
            {
                return UrunByBarkodAbsolute(urunBarkod);
            }
            // Calls the four-parameter overload explicitly, with page 0, no search detail and no
            // rethrow.
            return UrunByBarkod(urunBarkod, 0, null, false);
        }
        /// <summary>
        /// Same search as the standard path, but with throwException set, so failures are raised to
        /// the caller instead of returning null.
        /// </summary>
        public static UrunAramaSonuc UrunByBarkodThrowing(string urunBarkod)
        {
            return UrunByBarkod(urunBarkod, 0, null, true);
        }
        public static UrunAramaSonuc UrunByBarkodAbsolute(string urunBarkod)
        {
            // Strips leading zeros before comparing, so 0086 becomes 86. A null barcode, or one
            // made only of zeros such as 000, ends up empty and returns null without querying.
            string barkod = urunBarkod?.TrimStart(new char[] { '0' });
            if (string.IsNullOrWhiteSpace(barkod))
            {
                return null;
            }
            // Matches the trimmed barcode against the product's own barcode and against any
            // barcode in ralsarel_tbl_ek_barkod. Both sides have leading zeros removed by ltrim in
            // SQL, so a stored 00086 meets an input of 86.
            string sql = "select * from ralsarel_view_mustahzar_static_data where ltrim(urun_barkod, '0') = '" + TirnakKacir(barkod) + "' OR urun_id in (SELECT barkod.urun_id FROM ralsarel_tbl_ek_barkod barkod WHERE ltrim(barkod.urun_barkod , '0') = '" + TirnakKacir(barkod) + "')" + ";";

            ICommandExecuter commExec = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var reader = commExec.ExecuteReaderCommand(sql);
                if (reader.HasValue)
                {
                    var urunList = MappingHelper.MapMultipleObjectToArray<ralsarel_view_mustahzar_static_data>(reader.FirstTable);
                    // There is no paging here. Every matching row is returned, and Sayfa,
                    // ToplamAdet and ToplamSayfa keep their default values.
                    return new UrunAramaSonuc() { UrunListe = urunList };
                }
            }
            catch (Exception ex)
            {
                log.Error("[UrunByBarkodAbsolute] -  ürünler çekilemedi.", ex);
            }
            return null;
        }
        public static UrunAramaSonuc UrunByBarkod(string urunBarkod, int currentPage = 0, MustahzarAramaDetay aramaDetay = null, bool throwException = false)
        {
            // An empty or whitespace barcode returns null unless the search detail asks for all
            // rows through TumunuGetir. In that case the builder receives the blank barcode.
            if (String.IsNullOrWhiteSpace(urunBarkod))
            {
                if (aramaDetay == null || !aramaDetay.TumunuGetir)
                {
                    return null;
                }
            }

            // A missing search detail is replaced with ascending id ordering, so from here on
            // aramaDetay is never null. The page-size check below therefore always has a detail to
            // inspect.
            if (aramaDetay == null)
            {
                aramaDetay = new MustahzarAramaDetay()
                {
                    SiralamaTipi = AramaListeSiralamaTipi.IdyeGoreSirala,
                    SiralamaTuru = AramaSiralamaTuru.Artar
                };
            }


            string secim = SelectQueryBuilder.SutunListesiGetir(aramaDetay);
            string barkodSorgusu = SelectQueryBuilder.BarkodSorguGetir(urunBarkod);
            // The extra restriction from the search detail's sales settings sits between the
            // barcode predicate and the ordering.
            string satisSorgusu = SelectQueryBuilder.SatisListesiSorguGetir(aramaDetay);
            string siralamaSorgusu = SelectQueryBuilder.SiralamaSorguGetir(aramaDetay);
            string limitSorgusu = SelectQueryBuilder.LimitSorguGetir(currentPage, aramaDetay);
            string sql = $"SELECT {secim} FROM ralsarel_view_mustahzar_static_data WHERE {barkodSorgusu} {satisSorgusu} {siralamaSorgusu} {limitSorgusu}";


            ICommandExecuter commExec = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                // throwException is also passed to the executer.
                var reader = commExec.ExecuteReaderCommand(sql, throwException);


                if (reader.HasValue)
                {
                    var urunList = MappingHelper.MapMultipleObjectToArray<ralsarel_view_mustahzar_static_data>(reader.FirstTable);
                    int fullCount = (int)reader.FirstTable.Rows[0].Field<Int64>("full_count");
                    int sayfaBoyutu = SelectQueryBuilder.VarsayilanSayfaBoyutu;

                    if (aramaDetay != null)
                    {
                        if (aramaDetay.SayfaBoyutu != null)
                        {
                            sayfaBoyutu = (int)aramaDetay.SayfaBoyutu;
                        }
                    }

                    return new UrunAramaSonuc()
                    {
                        UrunListe = urunList,
                        Sayfa = currentPage,
                        ToplamAdet = fullCount,
                        ToplamSayfa = CalculationHelper.DivideRoundingUp(fullCount, sayfaBoyutu)
                    };
                }
            }
            catch (Exception ex)
            {
                log.Error("[UrunByBarkod] -  ürünler çekilemedi ", ex);
                // With throwException set, the logged exception is rethrown to the caller;
                // otherwise the method ends with null.
                if (throwException)
                {
                    throw ex;
                }
            }

            return null;
        }

        /// <summary>
        /// Paged lookup for a list of barcodes. The predicate comes from BarkodListSorguGetir, and
        /// the page count works as in UrunByIdListe.
        /// </summary>
        public static UrunAramaSonuc UrunByBarkodList(List<string> urunBarkod, int currentPage = 0, MustahzarAramaDetay aramaDetay = null)
        {
            string secim = SelectQueryBuilder.SutunListesiGetir(aramaDetay);
            string barkodSorgusu = SelectQueryBuilder.BarkodListSorguGetir(urunBarkod);
            string siralamaSorgusu = SelectQueryBuilder.SiralamaSorguGetir(aramaDetay);
            string limitSorgusu = SelectQueryBuilder.LimitSorguGetir(currentPage, aramaDetay);
            string sql = $"SELECT {secim} FROM ralsarel_view_mustahzar_static_data WHERE {barkodSorgusu}  {siralamaSorgusu} {limitSorgusu}";

            ICommandExecuter commExec = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var reader = commExec.ExecuteReaderCommand(sql);


                if (reader.HasValue)
                {
                    var urunList = MappingHelper.MapMultipleObjectToArray<ralsarel_view_mustahzar_static_data>(reader.FirstTable);
                    int fullCount = (int)reader.FirstTable.Rows[0].Field<Int64>("full_count");
                    int sayfaBoyutu = SelectQueryBuilder.VarsayilanSayfaBoyutu;

                    if (aramaDetay != null)
                    {
                        if (aramaDetay.SayfaBoyutu != null)
                        {
                            sayfaBoyutu = (int)aramaDetay.SayfaBoyutu;
                        }
                    }

                    return new UrunAramaSonuc()
                    {
                        UrunListe = urunList,
                        Sayfa = currentPage,
                        ToplamAdet = fullCount,
                        ToplamSayfa = CalculationHelper.DivideRoundingUp(fullCount, sayfaBoyutu)
                    };
                }
            }
            catch (Exception ex)
            {
                log.Error("[UrunByBarkodList] -  ürünler çekilemedi ", ex);
            }

            return null;
        }

        /// <summary>
        /// Paged list of products chosen by the builder's HareketliUrunSorguGetir predicate, which
        /// takes no arguments. Ordering and limit come from the search detail.
        /// </summary>
        public static UrunAramaSonuc HareketliUrunGetir(int currentPage = 0, MustahzarAramaDetay aramaDetay = null)
        {
            string secim = SelectQueryBuilder.SutunListesiGetir(aramaDetay);
            string hareketliUrunSorgusu = SelectQueryBuilder.HareketliUrunSorguGetir();
            string siralamaSorgusu = SelectQueryBuilder.SiralamaSorguGetir(aramaDetay);
            string limitSorgusu = SelectQueryBuilder.LimitSorguGetir(currentPage, aramaDetay);
            string sql = $"SELECT {secim} FROM ralsarel_view_mustahzar_static_data WHERE {hareketliUrunSorgusu} {siralamaSorgusu} {limitSorgusu}";

            ICommandExecuter commExec = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var reader = commExec.ExecuteReaderCommand(sql);


                if (reader.HasValue)
                {
                    var urunList = MappingHelper.MapMultipleObjectToArray<ralsarel_view_mustahzar_static_data>(reader.FirstTable);
                    int fullCount = (int)reader.FirstTable.Rows[0].Field<Int64>("full_count");
                    int sayfaBoyutu = SelectQueryBuilder.VarsayilanSayfaBoyutu;

                    if (aramaDetay != null)
                    {
                        if (aramaDetay.SayfaBoyutu != null)
                        {
                            sayfaBoyutu = (int)aramaDetay.SayfaBoyutu;
                        }
                    }

                    return new UrunAramaSonuc()
                    {
                        UrunListe = urunList,
                        Sayfa = currentPage,
                        ToplamAdet = fullCount,
                        ToplamSayfa = CalculationHelper.DivideRoundingUp(fullCount, sayfaBoyutu)
                    };
                }
            }
            catch (Exception ex)
            {
                log.Error("[HareketliUrunGetir] -  ürünler çekilemedi ", ex);
            }

            return null;
        }

        /// <summary>
        /// Paged name search; the builder turns the name list and the search detail into a single
        /// predicate.
        /// </summary>
        public static UrunAramaSonuc UrunByUrunAdi(List<string> urunAdiList, int currentPage = 0, MustahzarAramaDetay aramaDetay = null)
        {
            string secim = SelectQueryBuilder.SutunListesiGetir(aramaDetay);
            string urunAdiSorgusu = SelectQueryBuilder.UrunAdiSorguGetir(urunAdiList, aramaDetay);
            string siralamaSorgusu = SelectQueryBuilder.SiralamaSorguGetir(aramaDetay);
            string limitSorgusu = SelectQueryBuilder.LimitSorguGetir(currentPage, aramaDetay);
            string sql = $"SELECT {secim}  " +
                $"FROM ralsarel_view_mustahzar_static_data " +
                $"WHERE {urunAdiSorgusu} " +
                $"{siralamaSorgusu} {limitSorgusu}";

            ICommandExecuter commExec = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var reader = commExec.ExecuteReaderCommand(sql);


                if (reader.HasValue)
                {
                    var urunList = MappingHelper.MapMultipleObjectToArray<ralsarel_view_mustahzar_static_data>(reader.FirstTable);
                    int fullCount = (int)reader.FirstTable.Rows[0].Field<Int64>("full_count");
                    int sayfaBoyutu = SelectQueryBuilder.VarsayilanSayfaBoyutu;

                    if (aramaDetay != null)
                    {
                        if (aramaDetay.SayfaBoyutu != null)
                        {
                            sayfaBoyutu = (int)aramaDetay.SayfaBoyutu;
                        }
                    }

                    return new UrunAramaSonuc()
                    {
                        UrunListe = urunList,
                        Sayfa = currentPage,
                        ToplamAdet = fullCount,
                        ToplamSayfa = CalculationHelper.DivideRoundingUp(fullCount, sayfaBoyutu)
                    };
                }
            }
            catch (Exception ex)
            {
                log.Error("[UrunByUrunAdi] -  ürünler çekilemedi ", ex);
            }

            return null;
        }

        /// <summary>
        /// Returns all view rows with the given firma_id as an enumerable, or null when there are
        /// no rows or the query fails.
        /// </summary>
        public static IEnumerable<ralsarel_view_mustahzar_static_data> UrunByFirmaId(int firmaId)
        {
            string sql = $"SELECT * FROM ralsarel_view_mustahzar_static_data " +
                $"WHERE firma_id = {firmaId}";

            ICommandExecuter commExec = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var reader = commExec.ExecuteReaderCommand(sql);


                if (reader.HasValue)
                {
                    return MappingHelper.MapMultipleObject<ralsarel_view_mustahzar_static_data>(reader.FirstTable);
                }
            }
            catch (Exception ex)
            {
                log.Error("[UrunByFirmaId] -  ürünler çekilemedi ", ex);
            }

            return null;
        }


        public static IEnumerable<ralsarel_view_mustahzar_static_data> GetIgneStripsUrunsWithSgkEtkinKodByUrunId(int urunid)
        {
            // Finds view rows that share the sgketkinkod of the given product, limited to the two
            // codes listed in the SQL and to kamu_fiyat above -1. A product whose code is neither
            // of those yields no rows.
            string sql = $"SELECT *  FROM ralsarel_view_mustahzar_static_data where sgketkinkod IN(select sgketkinkod from ralsarel_tbl_mustahzar_temel where urun_id = {urunid}) and sgketkinkod IN('SGKF5M','SGKFOA') and  kamu_fiyat >-1 ";

            ICommandExecuter commExec = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var reader = commExec.ExecuteReaderCommand(sql);


                if (reader.HasValue)
                {
                    return MappingHelper.MapMultipleObject<ralsarel_view_mustahzar_static_data>(reader.FirstTable);
                }
            }
            catch (Exception ex)
            {
                log.Error("[GetUrunBySgkEtkinKodWithUrunId] - SGK etkin koduna göre ürünler çekilemedi ", ex);
            }
            // Unlike most lookups here, no rows or a failure return an empty list, so callers can
            // enumerate the result without a null check.
            return new List<ralsarel_view_mustahzar_static_data>();
        }

        public static ralsarel_view_mustahzar_static_data UrunByUrunMedulaTanim(string medulaTanim, MustahzarAramaDetay aramaDetay = null)
        {
            string secim = SelectQueryBuilder.SutunListesiGetir(aramaDetay);
            // Collapses runs of two or more whitespace characters into one space and trims the
            // ends, so "A   B " becomes "A B". This step runs before the try, so a null name makes
            // Regex.Replace throw ArgumentNullException to the caller.
            medulaTanim = Regex.Replace(medulaTanim, @"\s{2,}", @" ").Trim();
            // Matches either the view's medula_tanim or a name in ralsarel_tbl_medula_ilac that
            // points to a product id. limit 1 keeps at most one row.
            var sql = $"SELECT {secim} FROM ralsarel_view_mustahzar_static_data WHERE medula_tanim = '{TirnakKacir(medulaTanim)}' OR urun_id = (SELECT ilac.urun_id FROM ralsarel_tbl_medula_ilac ilac WHERE ilac.medula_ilac_adi = '{TirnakKacir(medulaTanim)}') limit 1";

            ICommandExecuter commExec = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var reader = commExec.ExecuteReaderCommand(sql);


                if (reader.HasValue)
                {
                    return MappingHelper.MapSingleObject<ralsarel_view_mustahzar_static_data>(reader.FirstTable.Rows[0]);
                }
            }
            catch (Exception ex)
            {
                log.Error("[UrunByUrunMedulaTanim] -  ürünler çekilemedi ", ex);
            }

            return null;
        }

        public static List<string> EsgrupListByMedulaTanim(List<string> medulaIlacAdlari)
        {
            List<string> Result = new List<string>();
            // A null or empty list skips the query and returns an empty list.
            if (medulaIlacAdlari?.Count > 0)
            {
                // Escaped names are joined into the body of an IN list. For example, [a, b'c]
                // gives a','b''c, and the quotes around it in the SQL complete the list.
                var medulaIlacAdlariSql = string.Join("','", medulaIlacAdlari.Select(x => TirnakKacir(x)));
                log.Debug("Medula ilaç adları için eslenik grubuna bakılıyor.", medulaIlacAdlariSql);
                // A row qualifies when its joined esgrup is non-null, longer than one character
                // and dated no later than now(), or when its sgketkinkod is one of the two listed
                // codes. The product must also match by medula_ilac_adi or medula_tanim. Each
                // qualifying row yields its esgrup if that is non-null, else its sgketkinkod, and
                // DISTINCT drops repeats.
                var sql = $"SELECT DISTINCT COALESCE(g.esgrup,t.sgketkinkod) as eslenikGrup " +
          $" FROM  ralsarel_tbl_mustahzar_temel t LEFT JOIN ralsarel_tbl_medula_ilac i on i.urun_id = t.urun_id LEFT JOIN ralsarel_tbl_mustahzar_esgrup  g on g.urun_id = t.urun_id " +
          $" WHERE  ((g.tarih <= now()  and length(g.esgrup) > 1 and g.esgrup is not null ) OR (t.sgketkinkod IN ('SGKF5M','SGKFOA'))) " +
          $" AND  (i.medula_ilac_adi IN ('{medulaIlacAdlariSql}') or t.medula_tanim IN ('{medulaIlacAdlariSql}'))";

                ICommandExecuter commExec = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

                try
                {
                    var reader = commExec.ExecuteReaderCommand(sql);

                    if (reader.HasValue)
                    {
                        var rowCount = reader.FirstTable.Rows.Count;
                        for (int i = 0; i < rowCount; i++)
                        {
                            // Rows are added one at a time, so a failure midway leaves the values
                            // already read in the returned list.
                            Result.Add((string)reader.FirstTable.Rows[i][0]);
                        }
                    }
                }
                catch (Exception ex)
                {
                    log.Error("[EsgrupListByMedulaTanim] Medula ilaç adlarına göre eslenik bilgileri getirilemedi.", ex);
                }
            }

            return Result;
        }
        public static UrunAramaSonuc UrunByUrunAdi(string urunAdi, int currentPage = 0, MustahzarAramaDetay aramaDetay = null)
        {
            // Wraps a single name in a list and defers to the list overload.
            return UrunByUrunAdi(new List<string>() { urunAdi }, currentPage, aramaDetay);
        }

        /// <summary>
        /// Wraps a single search key the same way for the list overload.
        /// </summary>
        public static UrunAramaSonuc UrunGenelArama(string aramaAnahtar, int currentPage = 0, MustahzarAramaDetay aramaDetay = null) => UrunGenelArama(new List<string>() { aramaAnahtar }, currentPage, aramaDetay);

        public static UrunAramaSonuc UrunGenelArama(List<string> aramaAnahtar, int currentPage = 0, MustahzarAramaDetay aramaDetay = null)
        {

            // Overwrites SelectQueryBuilder's shared default page size with this class's value
            // before any clause is built. This search and later paged calls then use it whenever
            // no SayfaBoyutu is given.
            SelectQueryBuilder.VarsayilanSayfaBoyutu = VarsayilanSayfaBoyutu;
            string secim = SelectQueryBuilder.SutunListesiGetir(aramaDetay);
            string genelAramaSorgusu = SelectQueryBuilder.UrunGenelAramaSorguGetir(aramaAnahtar, aramaDetay);
            string satisSorgusu = SelectQueryBuilder.SatisListesiSorguGetir(aramaDetay);
            string siralamaSorgusu = SelectQueryBuilder.SiralamaSorguGetir(aramaDetay);
            string limitSorgusu = SelectQueryBuilder.LimitSorguGetir(currentPage, aramaDetay);
            // WHERE is emitted only when the general-search predicate is non-empty. The sales,
            // ordering and limit clauses follow either way.
            string sql = $"SELECT {secim} FROM ralsarel_view_mustahzar_static_data  {(!String.IsNullOrEmpty(genelAramaSorgusu) ? "WHERE" : "")} {genelAramaSorgusu} {satisSorgusu} {siralamaSorgusu} {limitSorgusu}    ";

            ICommandExecuter commExec = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var reader = commExec.ExecuteReaderCommand(sql);


                if (reader.HasValue)
                {
                    var urunList = MappingHelper.MapMultipleObjectToArray<ralsarel_view_mustahzar_static_data>(reader.FirstTable);
                    int fullCount = (int)reader.FirstTable.Rows[0].Field<Int64>("full_count");
                    int sayfaBoyutu = SelectQueryBuilder.VarsayilanSayfaBoyutu;

                    if (aramaDetay != null)
                    {
                        if (aramaDetay.SayfaBoyutu != null)
                        {
                            sayfaBoyutu = (int)aramaDetay.SayfaBoyutu;
                        }
                    }

                    return new UrunAramaSonuc()
                    {
                        UrunListe = urunList,
                        Sayfa = currentPage,
                        ToplamAdet = fullCount,
                        ToplamSayfa = CalculationHelper.DivideRoundingUp(fullCount, sayfaBoyutu)
                    };
                }
            }
            catch (Exception ex)
            {
                log.Error("[UrunGenelArama] -  ürünler çekilemedi ", ex);
            }

            return null;
        }

        public static bool UrunSerbestPiyasaKontrol(int urunId)
        {
            // A product that cannot be loaded, whether it is missing or the lookup failed, is
            // treated as free-market and returns true.
            ralsarel_view_mustahzar_static_data urun = UrunById(urunId);
            if (urun == null)
            {
                return true;
            }
            else
            {
                return UrunSerbestPiyasaKontrol(urun);
            }
        }

        public static bool UrunSerbestPiyasaKontrol(ralsarel_view_mustahzar_static_data urun)
        {
            try
            {
                // && binds tighter than ||, so the non-empty uparams check guards only the oparams
                // test; each uparams position test and the ruhsat_veren test stand alone. Indexes
                // are zero-based, so 3, 5, 7 and 10 are the same characters as SQL positions 4, 6,
                // 8 and 11 in SerbestPiyasaUrunSelect. A product that isRxUrunu rejects returns
                // true before the parameter tests.
                if (!MustahzarHelper.isRxUrunu(urun) ||
                    (!String.IsNullOrEmpty(urun.uparams) &&
                     urun.oparams?.Substring(3, 1) == "1" ||
                     urun.uparams?.Substring(5, 1) == "1" ||
                     urun.uparams?.Substring(7, 1) == "1" ||
                     urun.uparams?.Substring(10, 1) == "1" ||
                     urun.ruhsat_veren > 1
                     ))
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                // Failures are logged and counted as free-market, returning true. One example is a
                // parameter string too short for a Substring index.
                log.Error("[UrunSerbestPiyasaKontrol] -  UrunSerbestPiyasaKontrol hesabında hata oluştu. ", ex);
                return true;
            }
        }
        public static IList<SerbestPiyasaKozmetikUrun> SerbestPiyasaUrunSelect()
        {
            // Selects base-table rows with kaynak other than 1, ruhsat_veren above 1, or a '1' at
            // oparams position 4 or uparams positions 6, 8 or 11 (one-based). A short or null
            // string makes a position test simply not true, where the C# Substring would throw.
            string sql = $"SELECT urun_id , urun_barkod , urun_adi , eczane_fiyat, ilac_kdv_oran,kaynak, stok_miktari FROM ralsarel_tbl_mustahzar_temel " +
                $" WHERE kaynak<>1 OR ruhsat_veren  > 1 OR SUBSTRING(oparams , 4,1) = '1' " +
                $"OR SUBSTRING(uparams , 6,1) = '1' OR SUBSTRING(uparams ,8,1)  = '1' OR SUBSTRING(uparams, 11,1) = '1' ;";
            ICommandExecuter commExec = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var reader = commExec.ExecuteReaderCommand(sql);
                if (reader.HasValue)
                {
                    return MappingHelper.MapMultipleObjectToCollection<SerbestPiyasaKozmetikUrun>(reader.FirstTable);
                }
            }
            catch (Exception ex)
            {
                log.Error("[SerbestPiyasaUrunSelect] -  SerbestPiyasaUrunSelect sonucu alınamadı. ", ex);
            }
            return null;
        }


        /// <summary>
        /// Returns products with non-zero stock whose id appears in no product record of any
        /// sub-count belonging to the given past count. Returns null when there are no rows or the
        /// query fails.
        /// </summary>
        public static ralsarel_view_mustahzar_static_data[] GecmisSayimSayilmayanUrunGetir(int sayimId)
        {
            string sql = $"SELECT * FROM ralsarel_view_mustahzar_static_data " +
                       $" WHERE stok_miktari <> 0 AND urun_id NOT IN (SELECT urun_id FROM ralsarel_tbl_gecmis_sayim_urun_bilgi " +
                       $" WHERE alt_sayim_id  IN (SELECT id FROM ralsarel_tbl_gecmis_sayim_alt_sayim " +
                       $" WHERE sayim_id = {sayimId} ))";

            ICommandExecuter commExec = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var reader = commExec.ExecuteReaderCommand(sql);


                if (reader.HasValue)
                {
                    return MappingHelper.MapMultipleObjectToArray<ralsarel_view_mustahzar_static_data>(reader.FirstTable);
                }
            }
            catch (Exception ex)
            {
                log.Error("[GecmisSayimSayilmayanUrunGetir] -  ürünler çekilemedi ", ex);
            }

            return null;
        }

        /// <summary>
        /// Same check as GecmisSayimSayilmayanUrunGetir, but against the current count tables
        /// instead of the past-count ones.
        /// </summary>
        public static ralsarel_view_mustahzar_static_data[] SayimSayilmayanUrunGetir(int sayimId)
        {
            string sql = $"SELECT * FROM ralsarel_view_mustahzar_static_data " +
                       $" WHERE stok_miktari <> 0 AND urun_id NOT IN (SELECT urun_id FROM ralsarel_tbl_sayim_urun_bilgi " +
                       $" WHERE alt_sayim_id  IN (SELECT id FROM ralsarel_tbl_sayim_alt_sayim " +
                       $" WHERE sayim_id = {sayimId} ))";

            ICommandExecuter commExec = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var reader = commExec.ExecuteReaderCommand(sql);


                if (reader.HasValue)
                {
                    return MappingHelper.MapMultipleObjectToArray<ralsarel_view_mustahzar_static_data>(reader.FirstTable);
                }
            }
            catch (Exception ex)
            {
                log.Error("[SayimSayilmayanUrunGetir] -  ürünler çekilemedi ", ex);
            }

            return null;
        }

        /// <summary>
        /// Base-table overload, with the same operator precedence, index positions and error
        /// fallback as the view overload.
        /// </summary>
        public static bool UrunSerbestPiyasaKontrol(ralsarel_tbl_mustahzar_temel urun)
        {
            try
            {
                if (!MustahzarHelper.isRxUrunu(urun) ||
                    (!string.IsNullOrEmpty(urun.uparams) &&
                     urun.oparams?.Substring(3, 1) == "1" ||
                     urun.uparams?.Substring(5, 1) == "1" ||
                     urun.uparams?.Substring(7, 1) == "1" ||
                     urun.uparams?.Substring(10, 1) == "1" ||
                     urun.ruhsat_veren > 1
                     ))
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                log.Error("[UrunSerbestPiyasaKontrol(ralsarel_tbl_mustahzar_temel)] -  UrunSerbestPiyasaKontrol yapılırken hata oluştu ", ex);
                return true;
            }
        }
        public static bool UrunSerbestPiyasaKontrolOnlyRxProduct(ralsarel_tbl_mustahzar_temel urun)
        {
            try
            {
                // The isRxUrunu test is left out, so the result depends only on the parameter
                // positions and ruhsat_veren. Errors still yield true.
                if ((!string.IsNullOrEmpty(urun.uparams) &&
                     urun.oparams?.Substring(3, 1) == "1" ||
                     urun.uparams?.Substring(5, 1) == "1" ||
                     urun.uparams?.Substring(7, 1) == "1" ||
                     urun.uparams?.Substring(10, 1) == "1" ||
                     urun.ruhsat_veren > 1
                     ))
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                log.Error("[UrunSerbestPiyasaKontrolOnlyRxProduct(ralsarel_tbl_mustahzar_temel)] -  UrunSerbestPiyasaKontrol yapılırken hata oluştu ", ex);
                return true;
            }
        }
        /// <summary>
        /// Returns a SELECT over the view with fixed columns and does not execute it. Most filters
        /// take the form (value=off OR condition), so an unset filter becomes a true expression
        /// inside the database; for example FiyatBaslangic 0 gives (0=0 OR eczane_fiyat &gt;= 0).
        /// Booleans render as True or False and compare as boolean literals. Optional filters are
        /// appended afterwards, and the text always ends with order by urun_adi.
        /// </summary>
        public static string UrunlerFiltreSql(FilterResult fResultInfo, List<ralsarel_tbl_mustahzar_fmg> fmgList, List<int> hareketliUrunler, List<int> filtreUrunIdList, bool FilterDurum)
        {


            string Sql = "";
            bool hasTarih = true;
            // Missing dates become the extreme DateTime values, and the date filter is off only
            // when both are missing. With only a start date given, the end bound becomes the date
            // of DateTime.MaxValue.
            DateTime baslangicTarihi = fResultInfo.FiyatTarihBaslangic ?? DateTime.MinValue;
            DateTime bitisTarihi = fResultInfo.FiyatTarihBitis ?? DateTime.MaxValue;

            if (baslangicTarihi == DateTime.MinValue && bitisTarihi == DateTime.MaxValue)
            {
                hasTarih = false;
            }

            // KDVOran -1 means any VAT rate, and the SifirKDVDahil clause compares rates only when
            // that flag is true. MiktarSorguGetir's stock bounds are spliced in after the KKI
            // clause. When dates are active, rows also need a non-zero, non-null eczane_fiyat.
            Sql = $"SELECT urun_id,urun_barkod,urun_adi,depocu_fiyat,eczane_fiyat,stok_miktari,karliliga_tabi_birim_maliyet,raf_yeri,firma_id,uparams,uretimyeri, COALESCE (ilac_kdv_oran,0) as ilac_kdv_oran, fiyat_tarih, COALESCE(uretici_firma, '') as uretici_firma, eczane_farki FROM ralsarel_view_mustahzar_static_data WHERE" +
                $"({fResultInfo.FiyatBaslangic.ToString()}=0 OR  eczane_fiyat >= {fResultInfo.FiyatBaslangic.ToString()}) AND " +
                $"({fResultInfo.FiyatBitis.ToString()}=0  OR eczane_fiyat <={fResultInfo.FiyatBitis.ToString()}) AND " +
                $"({fResultInfo.SifirKDVDahil.ToString()}=false OR {fResultInfo.KDVOran.ToString()}=-1 OR {fResultInfo.KDVOran.ToString()}=ilac_kdv_oran) AND " +
                $"({fResultInfo.KDVOran.ToString()}= -1 OR {fResultInfo.KDVOran.ToString()}=ilac_kdv_oran) AND " +
                $"({fResultInfo.RXUrunleri.ToString()}=false OR kaynak = 1) AND " +
                $"({fResultInfo.PerakendeUrunleri.ToString()}=false OR urun_id BETWEEN 500000 AND 1000000) AND " +
                $"({fResultInfo.KullaniciUrunleri.ToString()}=false OR kaynak <> 1) AND " +
                $"({fResultInfo.DepocuFiyatBaslangic.ToString()}=0 OR depocu_fiyat>={fResultInfo.DepocuFiyatBaslangic.ToString()}) AND " +
                $"({fResultInfo.DepocuFiyatBitis.ToString()}=0 OR depocu_fiyat<={fResultInfo.DepocuFiyatBitis.ToString()}) AND " +
                $"({fResultInfo.KKIBaslangic.ToString()}=0 OR kk_iskontosu>={fResultInfo.KKIBaslangic.ToString()}) AND " +
                $"({fResultInfo.KKIBitis.ToString()}=0 OR kk_iskontosu<={fResultInfo.KKIBitis.ToString()})" +
                $"{(MiktarSorguGetir(fResultInfo.MiktarBaslangic, fResultInfo.MiktarBitis))} AND " +
                $"({fResultInfo.KontroleTabi.ToString()}=FALSE OR (oparams NOTNULL AND length(oparams) > 1 AND substring(oparams from 2 for 1) = '1')) AND " +
                $"({fResultInfo.IsikVeNemdenKorunacak.ToString()}=FALSE OR (oparams NOTNULL AND (length(oparams) > 5 AND substring(oparams from 6 for 1)= '1') OR (length(oparams) > 6 AND substring(oparams from 7 for 1) = '1'))) AND " +
                $"({fResultInfo.SadeceStoktakiler.ToString()}=FALSE OR stok_miktari > 0) AND " +
                $"({fResultInfo.SadeceKamuFiyatiOlmayanlar.ToString()}=FALSE OR kamu_fiyat <= 0) AND " +
                $"({fResultInfo.SadeceKamuFiyatiOlanlar.ToString()}=FALSE OR kamu_fiyat > 0) AND " +
                $"({fResultInfo.SerbestPiyasaUrunleri.ToString()}=FALSE OR kaynak<>1 OR (uparams NOTNULL AND coalesce(uparams, '') <> '' AND " +
                $"substring(oparams from 4 for 1)='1' OR substring(uparams from 6 for 1)='1' OR substring(uparams from 8 for 1)='1' OR substring(uparams from 11 for 1)='1'" +
                $" OR ruhsat_veren > 1 )) AND " +
                $"({hasTarih.ToString()}=FALSE OR (fiyat_tarih >='{baslangicTarihi.ToString("yyyy-MM-dd")}' AND fiyat_tarih <='{bitisTarihi.ToString("yyyy-MM-dd")}')) AND " +
                $"({hasTarih.ToString()}=FALSE OR (eczane_fiyat != 0 AND eczane_fiyat IS NOT NULL))";

            // The zero-trimmed code decides whether to filter, so 000 adds nothing. The untrimmed
            // value is what gets compared, so 0123 compares kamu_kodu to 0123.
            if (!String.IsNullOrEmpty(fResultInfo.KamuKodu?.TrimStart(new char[] { '0' })))
            {
                string ifSql = $" AND (kamu_kodu='{TirnakKacir(fResultInfo.KamuKodu)}')";
                Sql += ifSql;
            }
            if (!String.IsNullOrEmpty(fResultInfo.SgkEtkinKodu?.TrimStart(new char[] { '0' })))
            {
                // Codes are split on commas without trimming. "A,B" gives IN ('A','B'), while "A,
                // B" keeps the leading space in ' B'.
                string[] sgkEtkinKodlari = fResultInfo.SgkEtkinKodu.Split(',');

                string ifSql = $" AND (sgketkinkod IN ('{string.Join("','", sgkEtkinKodlari.Select(x => TirnakKacir(x)))}'))";
                Sql += ifSql;
            }

            // -1 means no selection. Otherwise the second character of uparams must equal the
            // given value; Uretim below does the same with the third character.
            if (!String.IsNullOrEmpty(fResultInfo.Orjin) && fResultInfo.Orjin != "-1")
            {
                string ifSql = $" AND (uparams NOTNULL AND length(uparams) > 2 AND  substring(uparams from 2 for 1) ='{TirnakKacir(fResultInfo.Orjin)}')";
                Sql += ifSql;
            }
            if (!String.IsNullOrEmpty(fResultInfo.Uretim) && fResultInfo.Uretim != "-1")
            {
                String ifSql = $" AND  (uparams NOTNULL AND length(uparams) > 2 AND  substring(uparams from 3 for 1)  ='{TirnakKacir(fResultInfo.Uretim)}' )";
                Sql += ifSql;
            }
            if (!String.IsNullOrEmpty(fResultInfo.Cinsiyet) && fResultInfo.Cinsiyet != "-1")
            {
                // Added only for a value other than -1. Rows pass when the quoted value equals 1,
                // when the 14th character of uparams is 0 or 1, or when that character equals the
                // given value.
                String ifSql = $" AND (('{TirnakKacir(fResultInfo.Cinsiyet)}'=1 OR uparams NOTNULL AND length(uparams)  > 13 AND (substring(uparams from 14 for 1) = '0' OR substring(uparams from 14 for 1) = '1')) OR ((uparams != null AND length(uparams) > 13 AND substring(uparams from 14 for 1) ='{TirnakKacir(fResultInfo.Cinsiyet)}')))";
                Sql += ifSql;
            }
            // A null, empty or 0 ReceteTipi means no filter. Otherwise the value must equal the
            // first character of uparams.
            if (fResultInfo.ReceteTipi != null && fResultInfo.ReceteTipi != String.Empty && fResultInfo.ReceteTipi != "0")
            {
                String ifSql = $" AND ( uparams NOTNULL AND length(uparams)>0 AND substring(uparams from 1 for 1)= '{TirnakKacir(fResultInfo.ReceteTipi)}')";
                Sql += ifSql;
            }

            if (!String.IsNullOrEmpty(fResultInfo.UrunAdiAramaMetin))
            {
                String ifSql = "";
                String aramaMetin = "";
                if (fResultInfo.UrunAdiAramaMetin.Contains("İ"))
                {
                    aramaMetin = fResultInfo.UrunAdiAramaMetin.Replace("İ", "I");
                }
                else
                {
                    aramaMetin = fResultInfo.UrunAdiAramaMetin;
                }
                aramaMetin = TirnakKacir(aramaMetin);
                // IlkKelimeBasiylaAra matches only at the start of search_text (text%); any other
                // search type matches anywhere in it (%text%).
                if (fResultInfo.AramaTipi == AramaTipi.IlkKelimeBasiylaAra)
                {
                    ifSql = $" AND ( search_text LIKE (upper('{aramaMetin}%')))";
                }
                else
                {
                    ifSql = $" AND ( search_text LIKE (upper('%{aramaMetin}%')))";
                }
                Sql += ifSql;
            }
            if ((fmgList != null) && (fmgList.Count != 0))
            {
                // Each olcu of the passed fmg rows joins an IN list, so olcu values 10 and 20 give
                // AND (olcu IN (10,20)). A null or empty list adds nothing.
                String ifSql = $"AND (olcu IN ({String.Join(",", fmgList.Select(x => { return x.olcu; }))}))";
                Sql += ifSql;
            }
            if ((hareketliUrunler != null) && (hareketliUrunler.Count != 0))
            {
                String ifSql = $"AND (urun_id IN ({String.Join(",", hareketliUrunler)}))";
                Sql += ifSql;
            }
            // With FilterDurum on, an empty or null id list adds urun_id=0 rather than dropping
            // the filter. The result is then limited to id 0 instead of widened to all rows.
            if (FilterDurum)
            {
                if ((filtreUrunIdList != null) && (filtreUrunIdList.Count != 0))
                {
                    String ifSql = $"AND (urun_id IN ({String.Join(",", filtreUrunIdList)}))";
                    Sql += ifSql;
                }
                else
                {
                    String ifSql = $"AND urun_id=0";
                    Sql += ifSql;
                }
            }

            // Only a null group list skips this clause. An empty list still appends an IN list
            // with nothing inside.
            if ((fResultInfo.UrunGrupUrunListesi) != null)
            {
                var list = fResultInfo.UrunGrupUrunListesi.Select(ex => { return ex.urun_id; }).ToList();
                String ifSql = $"AND (urun_id IN ({String.Join(",", list)}))";
                Sql += ifSql;
            }


            // IlkUrun and SonUrun bound urun_adi by string comparison, both inclusive, giving a
            // name range between two chosen products.
            if (fResultInfo.IlkUrun != null)
            {
                string ifSql = $" AND ( urun_adi >= '{TirnakKacir(fResultInfo.IlkUrun.urun_adi)}')";
                Sql += ifSql;
            }

            if (fResultInfo.SonUrun != null)
            {
                string ifSql = $" AND ( urun_adi <='{TirnakKacir(fResultInfo.SonUrun.urun_adi)}')";
                Sql += ifSql;
            }

            if (!String.IsNullOrEmpty(fResultInfo.UretimYeri))
            {
                Sql += $" AND ( uretimyeri ='{TirnakKacir(fResultInfo.UretimYeri)}' ) ";
            }
            if (fResultInfo.UretimYeriBos)
            {
                // Selects rows with a blank or null uretimyeri whose uparams exists and whose
                // second character is not 1.
                Sql += $" AND (( uretimyeri ='' OR  uretimyeri is null) AND (uparams is not null) AND (substring( uparams from 2 for 1)<>'1') ) ";
            }
            if (fResultInfo.EczaneFarkiOlanlar)
            {
                // 0.ToString() renders the literal 0, so the condition is eczane_farki above zero.
                Sql += $" AND ( eczane_farki > {0.ToString()} )";
            }
            // Ordering is added last so that every optional filter comes before it. The SQL is
            // logged at debug level before it is returned.
            Sql += " order by urun_adi ";
            log.Debug("[UrunlerFiltreSql] : " + Sql);
            return Sql;

        }

        /// <summary>
        /// Builds optional stock bounds; 5 and 20 give " AND (stok_miktari&gt;= 5)  AND
        /// (stok_miktari &lt;= 20) ", and two nulls give an empty string. A bound of 0 still counts
        /// as set, unlike the price filters, where 0 means off.
        /// </summary>
        private static string MiktarSorguGetir(int? miktarBaslangic, int? miktarBitis)
        {
            string sorgu = string.Empty;

            if (miktarBaslangic != null)
            {
                sorgu += String.Format(" AND (stok_miktari>= {0}) ", miktarBaslangic);
            }
            if (miktarBitis != null)
            {
                sorgu += String.Format(" AND (stok_miktari <= {0}) ", miktarBitis);
            }
            return sorgu;
        }

        public static List<ralsarel_view_mustahzar_static_data> GetKDVDegisimUrunGetir(int kdvOran, bool stoktakilerGelsin = true)
        {
            // Selects rows with kaynak other than 1, or rows that pass the free-market parameter
            // tests and have an ilac_tipi other than 1, all at the given VAT rate.
            // ilac_kdv_oran<>1 is also required, so a kdvOran of 1 always yields an empty list.
            // stoktakilerGelsin adds stok_miktari>0.
            string sql = $"SELECT *  FROM ralsarel_view_mustahzar_static_data where  (kaynak<>1  OR  ((ruhsat_veren  > 1 " +
               $"OR SUBSTRING(oparams , 4,1) = '1' OR SUBSTRING(uparams , 6,1) = '1' OR SUBSTRING(uparams ,8,1)  = '1' OR SUBSTRING(uparams, 11,1) = '1'   ) and ilac_tipi<>1) )" +
               $"{(stoktakilerGelsin ? " and stok_miktari>0" : "")} and ilac_kdv_oran<>1 and  ilac_kdv_oran={kdvOran.ToString()} ;";
            ICommandExecuter commExec = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var reader = commExec.ExecuteReaderCommand(sql);


                if (reader.HasValue)
                {
                    return MappingHelper.MapMultipleObject<ralsarel_view_mustahzar_static_data>(reader.FirstTable).ToList();
                }
            }
            catch (Exception ex)
            {
                log.Error("[GetKDVDegisimUrunGetir]    ürünler çekilemedi ", ex);
            }
            // No rows or a failure yield an empty list rather than null.
            return new List<ralsarel_view_mustahzar_static_data>();
        }

        public static List<string> GetKTabiVeRenkliReceteUrunler()
        {
            // Collects barcodes, with leading zeros stripped, of view products that have a 1 at
            // uparams position 1 or 10 or a recete_tipi outside the listed values. It adds the
            // active extra barcodes of those same products, and DISTINCT merges duplicates
            // produced by the UNION ALL.
            string sql = $@"
                                    select  distinct  urun_barkod from 
                                    (
                                    SELECT  ltrim(urun_barkod, '0') as urun_barkod  FROM ralsarel_view_mustahzar_static_data where LENGTH(uparams)>0 and 
                                    ((SUBSTRING(uparams , 1,1) = '1'  ) or SUBSTRING(uparams , 10,1) = '1'
                                    or (recete_tipi is not null and recete_tipi<>'N'  and recete_tipi<>'D'  and recete_tipi<>'E'  and recete_tipi<>'0'  and recete_tipi<>'A'  and recete_tipi<>'N' ))
                                    union all 
                                    select ltrim(urun_barkod, '0') as urun_barkod from ralsarel_tbl_ek_barkod where aktif and
                                    urun_id in ( SELECT  urun_id FROM ralsarel_view_mustahzar_static_data  where LENGTH(uparams)>0 and 
                                    ((SUBSTRING(uparams , 1,1) = '1'   or SUBSTRING(uparams , 10,1) = '1')
                                    or (recete_tipi is not null and recete_tipi<>'N'  and recete_tipi<>'D'  and recete_tipi<>'E'  and recete_tipi<>'0'  and recete_tipi<>'A'  and recete_tipi<>'N' )))
                                    ) as x ; ";
            ICommandExecuter commExec = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var reader = commExec.ExecuteReaderCommand(sql);


                if (reader.HasValue)
                {
                    // Rows are mapped as base-table objects only to read urun_barkod, which is
                    // then projected into a list of strings.
                    return MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_mustahzar_temel>(reader.FirstTable)?.Select(x => x.urun_barkod)?.ToList();
                }
            }
            catch (Exception ex)
            {
                log.Error("[GetKTabiVeRenkliReceteUrunler]    ürünler çekilemedi ", ex);
            }
            return new List<string>();
        }



        public static List<ralsarel_tbl_mustahzar_temel> GetTumUrunListe()
        {
            // Pairs each product name with its own barcode and with every extra barcode, trimming
            // whitespace and then leading zeros. Blank own barcodes are skipped, but extra
            // barcodes are not filtered for blanks or activity. DISTINCT drops repeated name and
            // barcode pairs.
            string sql = $@"SELECT DISTINCT urun_adi, ltrim(urun_barkod, '0') as urun_barkod FROM (SELECT m.urun_adi,   btrim(m.urun_barkod) AS urun_barkod  FROM public.ralsarel_tbl_mustahzar_temel m
                WHERE m.urun_barkod IS NOT NULL       AND btrim(m.urun_barkod) <> ''     
                UNION ALL    
                SELECT 
                m.urun_adi,
                btrim(e.urun_barkod) AS urun_barkod
                FROM public.ralsarel_tbl_mustahzar_temel m
                JOIN public.ralsarel_tbl_ek_barkod e 
                ON e.urun_id = m.urun_id
                ) x;";
            ICommandExecuter commExec = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var reader = commExec.ExecuteReaderCommand(sql);


                if (reader.HasValue)
                {
                    return MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_mustahzar_temel>(reader.FirstTable)?.ToList();
                }
            }
            catch (Exception ex)
            {
                log.Error("[GetKTabiVeRenkliReceteUrunler]    ürünler çekilemedi ", ex);
            }
            // No rows or a failure yield an empty list.
            return new List<ralsarel_tbl_mustahzar_temel>();
        }
    }
}
