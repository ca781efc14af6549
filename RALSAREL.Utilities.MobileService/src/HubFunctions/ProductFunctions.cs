/*
 * Serves product lookups for a hub client. Each public Get method starts a BackgroundWorker and
 * returns at once, and the worker runs the matching private Set method on a thread-pool thread.
 * Each Set method builds SQL text or stored-procedure parameters, reads rows through a command
 * executer from the dependency controller, and maps them into a response object. It sends that
 * object with the hub proxy's SetRequestData, keyed by the caller's RequestGuid so the reply can
 * be matched to its request. The status is Succed when the query has a value, NullData when it
 * does not, and ServiceError when any step throws.
 */
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Utilities.MobileService.Helpers;
using RALSAREL.Utilities.MobileService.Objects;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace RALSAREL.Utilities.MobileService.HubFunctions
{
    /// <summary>
    /// Holds only static methods and no fields. Callers get no return value; the result arrives
    /// later as a SetRequestData message carrying their RequestGuid.
    /// </summary>
    class ProductFunctions
    {
        /// <summary>
        /// Queues the movement history of one product between two dates. The log text joins both
        /// dates with no separator, so 1 Feb 2024 to 28 Feb 2024 is logged as 01-02-202428-02-2024.
        /// Errors thrown by the query are caught inside SetProductAction, not here.
        /// </summary>
        public static void GetProductAction(string RequestGuid, int UrunId, DateTime startDate, DateTime endDate)
        {
            LogHelper.SaveLogs(string.Format("F.Name : {0} - Async Call Started, Params : {1}", "GetProductAction", startDate.ToString("dd-MM-yyyy") + endDate.ToString("dd-MM-yyyy")));
            // No RunWorkerCompleted handler is attached, so the reply travels only through the hub
            // message sent inside the Set method.
            BackgroundWorker funcWorker = new BackgroundWorker();
            funcWorker.DoWork += delegate
            {
                SetProductAction(RequestGuid, UrunId, startDate, endDate);
            };
            funcWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Same start-and-return pattern as GetProductAction, here for the detail of one product
        /// looked up by id.
        /// </summary>
        public static void GetProductDetail(string RequestGuid, int UrunId)
        {
            LogHelper.SaveLogs(string.Format("F.Name : {0} - Async Call Started, Params : {1}", "GetProductDetail", UrunId));
            BackgroundWorker funcWorker = new BackgroundWorker();
            funcWorker.DoWork += delegate
            {
                SetProductDetail(RequestGuid, UrunId);
            };
            funcWorker.RunWorkerAsync();
        }

        /// <summary>
        /// The barcode is logged as given; string.Format writes a null barcode as an empty
        /// parameter.
        /// </summary>
        public static void GetProductDetailByBarcode(string RequestGuid, string Barcode)
        {
            LogHelper.SaveLogs(string.Format("F.Name : {0} - Async Call Started, Params : {1}", "GetProductDetailByBarcode", Barcode));
            BackgroundWorker funcWorker = new BackgroundWorker();
            funcWorker.DoWork += delegate
            {
                SetProductDetailByBarcode(RequestGuid, Barcode);
            };
            funcWorker.RunWorkerAsync();
        }

        /// <summary>
        /// The keyword is passed on unchanged; upper-casing and escaping happen in SetProductList
        /// on the worker thread. A null keyword therefore fails there and is answered with
        /// ServiceError instead of throwing here.
        /// </summary>
        public static void GetProductList(string RequestGuid, string SearchKeyword)
        {
            LogHelper.SaveLogs(string.Format("F.Name : {0} - Async Call Started, Params : {1}", "GetProductList", SearchKeyword));
            BackgroundWorker funcWorker = new BackgroundWorker();
            funcWorker.DoWork += delegate
            {
                SetProductList(RequestGuid, SearchKeyword);
            };
            funcWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Unlike the other entry points it writes no start log. The date strings are passed on as
        /// text and compared inside the SQL, so each must be something the database can cast to a
        /// date, or the literal 1980-01-01 to drop that bound; otherwise the query fails and the
        /// reply is ServiceError.
        /// </summary>
        public static void GetMiadProductList(string RequestGuid, string MiadBaslangicTarih, string MiadBitisTarih, bool MiadiDolan, bool MiadiDolmakUzereOlan)
        {
            BackgroundWorker funcWorker = new BackgroundWorker();
            funcWorker.DoWork += delegate
            {
                SetMiadProductList(RequestGuid, MiadBaslangicTarih, MiadBitisTarih, MiadiDolan, MiadiDolmakUzereOlan);
            };
            funcWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Doubles each backslash and each single quote so the value keeps its text inside the
        /// E'...' literals used below, where a backslash starts an escape and two single quotes
        /// stand for one. Example: O'Brien\x becomes O''Brien\\x. Null returns null, which
        /// string.Format then inserts as an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Calls the stored function fun_urun_hareket_by_urun_id_list_tarih with the product id and
        /// the date range, then turns every row of its first table into an UrunHareket. Numeric
        /// columns go through TryParse, so a null or unparsable value becomes 0 instead of
        /// throwing. Text columns are copied with ToString, which gives an empty string for a
        /// database null.
        /// </summary>
        private static void SetProductAction(string RequestGuid, int UrunId, DateTime startDate, DateTime endDate)
        {
            try
            {
                LogHelper.SaveLogs(string.Format("F.Name : {0} , Params : {1}", "SetProductAction", startDate.ToString("dd-MM-yyyy") + endDate.ToString("dd-MM-yyyy")));
                ParameterBag pb = new ParameterBag();
                // The function takes a list of ids, so the single id is wrapped in a one-item
                // list.
                List<int> urunIdList = new List<int> { UrunId };
                pb.AddNewParameter("_urun_id", urunIdList, false);
                pb.AddNewParameter("_baslangic_tarih", startDate, false);
                pb.AddNewParameter("_bitis_tarih", endDate, false);
                var query = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true).ExecuteSpReader("fun_urun_hareket_by_urun_id_list_tarih", pb);
                var response = new UrunHareketRespose();
                // When HasValue is false the client gets NullData and no list.
                if (query.HasValue)
                {
                    response.ResponseStatus = ResponseType.Succed;
                    response.HareketBilgi = new List<UrunHareket>();
                    foreach (System.Data.DataRow dr in query.FirstTable.Rows)
                    {
                        // These start values are placeholders only: each TryParse below overwrites
                        // its variable, with 0, or DateTime.MinValue for the date, when parsing
                        // fails.
                        var date = DateTime.Now;
                        var urunBirimMaliyet = decimal.Zero;
                        var urunToplamMaliyet = decimal.Zero;
                        var satisBirimTutar = decimal.Zero;
                        var satisToplamTutar = decimal.Zero;
                        var IslemSonrasiKarlilik = decimal.Zero;
                        var envanterTutari = decimal.Zero;
                        var fiiliStok = 0;
                        var envanterStok = 0;
                        var emanetAdet = 0;
                        var IslemTipi = 0;
                        var IslemId = 0;

                        decimal.TryParse(dr["urun_birim_maliyet"].ToString(), out urunBirimMaliyet);
                        decimal.TryParse(dr["urun_toplam_maliyet"].ToString(), out urunToplamMaliyet);
                        decimal.TryParse(dr["satis_birim_tutar"].ToString(), out satisBirimTutar);
                        decimal.TryParse(dr["satis_toplam_tutar"].ToString(), out satisToplamTutar);
                        decimal.TryParse(dr["islem_karlilik"].ToString(), out IslemSonrasiKarlilik);
                        decimal.TryParse(dr["islem_sonrasi_toplam_envanter_tutar"].ToString(), out envanterTutari);
                        int.TryParse(dr["fiili_stok"].ToString(), out fiiliStok);
                        int.TryParse(dr["envanter_stok"].ToString(), out envanterStok);
                        int.TryParse(dr["emanet_adet"].ToString(), out emanetAdet);
                        int.TryParse(dr["islem_tipi"].ToString(), out IslemTipi);
                        int.TryParse(dr["id"].ToString(), out IslemId);

                        // The date is read back from its text in the current culture; a failure
                        // yields DateTime.MinValue, which is shown as 01/01/0001. In the
                        // dd/MM/yyyy format the slash becomes the current culture's date
                        // separator.
                        DateTime.TryParse(dr["islem_tarihi"].ToString(), out date);
                        response.HareketBilgi.Add(new UrunHareket()
                        {

                            IslemNo = dr["islem_takip_no"].ToString(),
                            FaturaNo = dr["fatura_no"].ToString(),
                            ReceteNo = dr["recete_no"].ToString(),
                            Aciklama = dr["islem_bilgi"].ToString(),
                            Adet = dr["islem_miktar_bilgi"].ToString(),
                            IslemTarihi = date.ToString("dd/MM/yyyy"),
                            BirimEnvanter = urunBirimMaliyet,
                            UrunToplamMaliyet = urunToplamMaliyet,
                            BirimSatisMaliyeti = satisBirimTutar,
                            ToplamSatisMaliyeti = satisToplamTutar,
                            IslemSonrasiToplamEnvanter = envanterTutari,
                            Karlilik = IslemSonrasiKarlilik,
                            FiiliStok = fiiliStok,
                            EnvanterStok = envanterStok,
                            EmanetAdet = emanetAdet,
                            IslemTipi = IslemTipi,
                            IslemId = IslemId
                        });
                    }
                    // The whole list goes out in one message after the loop, so the client sees
                    // nothing until every row is mapped.
                    HubHelper.HubProxy.Invoke("SetRequestData", RequestGuid, response);
                }
                else
                {
                    LogHelper.SaveLogs(string.Format("F.Name : {0} | {1}", "SetProductAction", "NullData"));
                    HubHelper.HubProxy.Invoke("SetRequestData", RequestGuid, new UrunHareketRespose { ResponseStatus = ResponseType.NullData });
                }
            }
            catch (Exception ex)
            {
                // The client is told ServiceError first. If that send also throws, only the send
                // failure is logged, and the early return means the original exception is not
                // logged.
                try
                {
                    HubHelper.HubProxy.Invoke("SetRequestData", RequestGuid, new UrunHareketRespose { ResponseStatus = ResponseType.ServiceError });
                }
                catch (Exception exs)
                {
                    LogHelper.SaveExceptionLog(exs, "SetProductActionSub");
                    return;
                }
                LogHelper.SaveExceptionLog(ex, "SetProductAction");
            }
        }
        /// <summary>
        /// Finds one product whose barcode contains the given text, then runs two follow-up queries
        /// keyed by the urun_id read from that row: the latest purchase and the count of open
        /// emanet rows. The match is LIKE '%text%' with LIMIT 1 and no ORDER BY, so a partial
        /// barcode that fits several products returns whichever row the database yields first. An
        /// empty or null barcode becomes '%%', which matches any product with a non-null barcode.
        /// </summary>
        private static void SetProductDetailByBarcode(string RequestGuid, string barcode)
        {
            try
            {
                LogHelper.SaveLogs(string.Format("F.Name : {0} , Params : {1}", "SetProductDetailByBarcode", barcode));
                var ce = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
                LogHelper.SaveLogs("F.Name : SetProductDetailByBarcode | Command Executer Is Ready");
                // The barcode is escaped because it sits inside an E'' literal. The ids in the
                // later queries are inserted as plain integer text.
                var query = ce.ExecuteReaderCommand(string.Format("SELECT * FROM ralsarel_tbl_mustahzar_temel WHERE urun_barkod like E'%{0}%' LIMIT 1", EscapeSql(barcode)));
                LogHelper.SaveLogs("F.Name : SetProductDetailByBarcode | Query Executed");
                var response = new UrunDetayRespose();
                if (query.HasValue)
                {
                    LogHelper.SaveLogs("F.Name : SetProductDetailByBarcode | Query Has Results");
                    response.DetayBilgi = new List<UrunDetay>();
                    response.ResponseStatus = ResponseType.Succed;
                    var suggestedPrice = decimal.Zero;
                    var socialSecurityPrice = decimal.Zero;
                    var unitCost = decimal.Zero;
                    var lastUnitCost = decimal.Zero;
                    // The 8 is replaced by the Convert below on every path that builds a response.
                    // If no purchase row is found, lastOrderCount stays "0", and Depot,
                    // LastDateTime and lastUnitCost keep these start values.
                    var kdvrate = 8;
                    var lastOrderCount = "0";
                    var lastOverOrderCount = 0;
                    var stockAmount = 0;
                    var emanetAmount = 0;
                    string Depot = string.Empty;
                    DateTime LastDateTime = DateTime.MinValue;
                    var productID = 0;
                    // productID drives the purchase and emanet queries; if urun_id fails to parse
                    // it is 0, and those queries look up product 0.
                    int.TryParse(query.FirstTable.Rows[0]["urun_id"].ToString(), out productID);
                    decimal.TryParse(query.FirstTable.Rows[0]["eczane_fiyat"].ToString(), out suggestedPrice);
                    decimal.TryParse(query.FirstTable.Rows[0]["kamu_fiyat"].ToString(), out socialSecurityPrice);
                    decimal.TryParse(query.FirstTable.Rows[0]["karliliga_tabi_birim_maliyet"].ToString(), out unitCost);
                    int.TryParse(query.FirstTable.Rows[0]["stok_miktari"].ToString(), out stockAmount);
                    // Convert.ToInt32 throws for a database null or a non-numeric value, which
                    // sends the request down the ServiceError path.
                    kdvrate = Convert.ToInt32(query.FirstTable.Rows[0]["ilac_kdv_oran"]);
                    // Finds the latest purchase. It joins invoice headers to ralsarel_view_cari
                    // for cariadi and to invoice lines for the quantities. It also joins the
                    // ralsarel_rpt_envanter_takip rows whose alis_kalem_id is that line and whose
                    // islem_tipi is 0. Rows are sorted by newest fatura_tarih and one is kept.
                    var lastOrderQuery = string.Format(@"select fk.mal_adet, fk.mal_fazlasi_adet, f.fatura_tarih, c.cariadi, et.urun_birim_maliyet from ralsarel_tbl_fatura f
                                        join ralsarel_view_cari c on c.id = f.cari_id
                                        join ralsarel_tbl_fatura_kalem fk on f.fatura_id = fk.fatura_id
                                        join ralsarel_rpt_envanter_takip et on et.alis_kalem_id = fk.fatura_kalem_id
                                         WHERE fk.urun_id = {0} and et.islem_tipi=0 ORDER BY fatura_tarih DESC LIMIT 1", productID);
                    var lastItemOrder = ce.ExecuteReaderCommand(lastOrderQuery);
                    // Without a purchase row the response still goes out with Succed, an empty
                    // SonAlimDepo, SonAlimAdet "0", and SonAlimTarihi built from
                    // DateTime.MinValue.
                    if (lastItemOrder.HasValue)
                    {
                        decimal.TryParse(lastItemOrder.FirstTable.Rows[0]["urun_birim_maliyet"].ToString(), out lastUnitCost);
                        // mal_adet is kept as the database's text and not parsed, unlike
                        // mal_fazlasi_adet.
                        lastOrderCount = lastItemOrder.FirstTable.Rows[0]["mal_adet"].ToString();
                        int.TryParse(lastItemOrder.FirstTable.Rows[0]["mal_fazlasi_adet"].ToString(), out lastOverOrderCount);
                        Depot = lastItemOrder.FirstTable.Rows[0]["cariadi"].ToString();
                        DateTime.TryParse(lastItemOrder.FirstTable.Rows[0]["fatura_tarih"].ToString(), out LastDateTime);
                    }
                    // Counts ralsarel_tbl_emanet rows for the product whose kapandi is false. Rows
                    // with a null kapandi are not counted, because NOT null is not true in SQL.
                    var emanetQuery = ce.ExecuteReaderCommand(string.Format("SELECT COUNT(*) FROM ralsarel_tbl_emanet WHERE urun_id = {0} AND NOT kapandi", productID));
                    if (emanetQuery.HasValue)
                    {
                        // COUNT(*) is the first column of the single result row; a failed parse
                        // leaves 0.
                        int.TryParse(emanetQuery.FirstTable.Rows[0][0].ToString(), out emanetAmount);
                    }
                    response.DetayBilgi.Add(new UrunDetay
                    {
                        UrunAdi = query.FirstTable.Rows[0]["urun_adi"].ToString(),
                        UrunBarkod = query.FirstTable.Rows[0]["urun_barkod"].ToString(),
                        SonAlimDepo = Depot,
                        SonAlimTarihi = LastDateTime.ToString("dd/MM/yyyy"),
                        UrunFiyat = suggestedPrice,
                        UrunKamuFiyat = socialSecurityPrice,
                        BirimMaliyet = unitCost,
                        SonAlimBirimMaliyet = lastUnitCost,
                        SonAlimAdet = lastOrderCount,
                        SonAlimMalFazlasiAdet = lastOverOrderCount,
                        UrunId = productID,
                        KdvOrani = kdvrate,
                        StokMiktari = stockAmount,
                        EmanetMiktari = emanetAmount
                    });
                    LogHelper.SaveLogs("F.Name : SetProductDetailByBarcode | Response Ready");
                    HubHelper.HubProxy.Invoke("SetRequestData", RequestGuid, response);
                    LogHelper.SaveLogs("F.Name : SetProductDetailByBarcode | Response Sent");
                }
                else
                {
                    LogHelper.SaveLogs("F.Name : SetProductDetailByBarcode | NullData");
                    HubHelper.HubProxy.Invoke("SetRequestData", RequestGuid, new UrunDetayRespose { ResponseStatus = ResponseType.NullData });
                }
            }
            catch (Exception ex)
            {
                // Same order as in SetProductAction: send ServiceError first, then log the
                // original exception only if that send succeeded.
                try
                {
                    HubHelper.HubProxy.Invoke("SetRequestData", RequestGuid, new UrunDetayRespose { ResponseStatus = ResponseType.ServiceError });
                }
                catch (Exception exs)
                {
                    LogHelper.SaveExceptionLog(exs, "SetProductDetailByBarcodeSub");
                    return;
                }
                LogHelper.SaveExceptionLog(ex, "SetProductDetailByBarcode");
            }
        }
        /// <summary>
        /// Follows the same steps and defaults as SetProductDetailByBarcode, but selects the
        /// product row by urun_id, with no LIMIT, and reads only its first row. The follow-up
        /// queries and the returned UrunId use the caller's UrunId directly rather than a value
        /// parsed from the row.
        /// </summary>
        private static void SetProductDetail(string RequestGuid, int UrunId)
        {
            try
            {
                LogHelper.SaveLogs(string.Format("F.Name : {0} , Params : {1}", "SetProductDetail", UrunId));
                var ce = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
                LogHelper.SaveLogs("F.Name : SetProductDetail | Command Executer Is Ready");
                // When HasValue is false the reply is NullData, and the purchase and emanet
                // queries never run.
                var query = ce.ExecuteReaderCommand(string.Format("SELECT * FROM ralsarel_tbl_mustahzar_temel WHERE urun_id = {0}", UrunId));
                LogHelper.SaveLogs("F.Name : SetProductDetail | Query Executed");
                var response = new UrunDetayRespose();
                if (query.HasValue)
                {
                    LogHelper.SaveLogs("F.Name : SetProductDetail | Query Has Results");
                    response.DetayBilgi = new List<UrunDetay>();
                    response.ResponseStatus = ResponseType.Succed;
                    var suggestedPrice = decimal.Zero;
                    var socialSecurityPrice = decimal.Zero;
                    var unitCost = decimal.Zero;
                    var lastUnitCost = decimal.Zero;
                    var kdvrate = 8;
                    var lastOrderCount = "0";
                    var lastOverOrderCount = 0;
                    var stockAmount = 0;
                    var emanetAmount = 0;
                    string Depot = string.Empty;
                    DateTime LastDateTime = DateTime.MinValue;
                    decimal.TryParse(query.FirstTable.Rows[0]["eczane_fiyat"].ToString(), out suggestedPrice);
                    decimal.TryParse(query.FirstTable.Rows[0]["kamu_fiyat"].ToString(), out socialSecurityPrice);
                    decimal.TryParse(query.FirstTable.Rows[0]["karliliga_tabi_birim_maliyet"].ToString(), out unitCost);
                    int.TryParse(query.FirstTable.Rows[0]["stok_miktari"].ToString(), out stockAmount);
                    // As in the barcode path, a null or non-numeric ilac_kdv_oran throws here and
                    // the client gets ServiceError.
                    kdvrate = Convert.ToInt32(query.FirstTable.Rows[0]["ilac_kdv_oran"]);
                    var lastOrderQuery = string.Format(@"select fk.mal_adet, fk.mal_fazlasi_adet, f.fatura_tarih, c.cariadi, et.urun_birim_maliyet from ralsarel_tbl_fatura f
                                        join ralsarel_view_cari c on c.id = f.cari_id
                                        join ralsarel_tbl_fatura_kalem fk on f.fatura_id = fk.fatura_id
                                        join ralsarel_rpt_envanter_takip et on et.alis_kalem_id = fk.fatura_kalem_id
                                         WHERE fk.urun_id = {0} and et.islem_tipi=0 ORDER BY fatura_tarih DESC LIMIT 1", UrunId);
                    var lastItemOrder = ce.ExecuteReaderCommand(lastOrderQuery);
                    if (lastItemOrder.HasValue)
                    {
                        decimal.TryParse(lastItemOrder.FirstTable.Rows[0]["urun_birim_maliyet"].ToString(), out lastUnitCost);
                        lastOrderCount = lastItemOrder.FirstTable.Rows[0]["mal_adet"].ToString();
                        int.TryParse(lastItemOrder.FirstTable.Rows[0]["mal_fazlasi_adet"].ToString(), out lastOverOrderCount);
                        Depot = lastItemOrder.FirstTable.Rows[0]["cariadi"].ToString();
                        DateTime.TryParse(lastItemOrder.FirstTable.Rows[0]["fatura_tarih"].ToString(), out LastDateTime);
                    }
                    // Only kapandi rows that are explicitly false are counted, as in the barcode
                    // path.
                    var emanetQuery = ce.ExecuteReaderCommand(string.Format("SELECT COUNT(*) FROM ralsarel_tbl_emanet WHERE urun_id = {0} AND NOT kapandi", UrunId));
                    if (emanetQuery.HasValue)
                    {
                        int.TryParse(emanetQuery.FirstTable.Rows[0][0].ToString(), out emanetAmount);
                    }
                    response.DetayBilgi.Add(new UrunDetay
                    {
                        UrunAdi = query.FirstTable.Rows[0]["urun_adi"].ToString(),
                        UrunBarkod = query.FirstTable.Rows[0]["urun_barkod"].ToString(),
                        SonAlimDepo = Depot,
                        SonAlimTarihi = LastDateTime.ToString("dd/MM/yyyy"),
                        UrunFiyat = suggestedPrice,
                        UrunKamuFiyat = socialSecurityPrice,
                        BirimMaliyet = unitCost,
                        SonAlimBirimMaliyet = lastUnitCost,
                        SonAlimAdet = lastOrderCount,
                        SonAlimMalFazlasiAdet = lastOverOrderCount,
                        UrunId = UrunId,
                        KdvOrani = kdvrate,
                        StokMiktari = stockAmount,
                        EmanetMiktari = emanetAmount
                    });
                    LogHelper.SaveLogs("F.Name : SetProductDetail | Response Ready");
                    HubHelper.HubProxy.Invoke("SetRequestData", RequestGuid, response);
                    LogHelper.SaveLogs("F.Name : SetProductDetail | Response Sent");
                }
                else
                {
                    LogHelper.SaveLogs("F.Name : SetProductDetail | NullData");
                    HubHelper.HubProxy.Invoke("SetRequestData", RequestGuid, new UrunDetayRespose { ResponseStatus = ResponseType.NullData });
                }
            }
            catch (Exception ex)
            {
                try
                {
                    HubHelper.HubProxy.Invoke("SetRequestData", RequestGuid, new UrunDetayRespose { ResponseStatus = ResponseType.ServiceError });
                }
                catch (Exception exs)
                {
                    LogHelper.SaveExceptionLog(exs, "SetProductDetailSub");
                    return;
                }
                LogHelper.SaveExceptionLog(ex, "SetProductDetail");
            }
        }

        /// <summary>
        /// Searches products by keyword and ranks the hits. The keyword is upper-cased, escaped,
        /// and passed through PostgreSQL TRANSLATE, which maps each of İıÜüÖöÇçŞşĞğ to
        /// IiUuOoCcSsGg. Rows are kept when search_text contains the result, compared
        /// case-insensitively, and names that start with it come first. Example: asp becomes ASP;
        /// ASPIRIN gets aranan 1 and X ASP TABLET gets aranan 2, so ASPIRIN is listed first, and
        /// each group is sorted by urun_adi.
        /// </summary>
        private static void SetProductList(string RequestGuid, string SearchKeyword)
        {
            try
            {
                LogHelper.SaveLogs(string.Format("F.Name : {0} , Params : {1}", "SetProductList", SearchKeyword));
                // ToUpper uses the current culture, so under a Turkish culture i becomes İ;
                // TRANSLATE in the query then turns İ back into I. A null keyword throws here and
                // ends in ServiceError.
                SearchKeyword = SearchKeyword.ToUpper();
                var ce = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
                LogHelper.SaveLogs("F.Name : SetProductList | Executer Ready");
                // TRANSLATE is applied only to the keyword, not to urun_adi or search_text, so
                // Turkish letters stored in those columns are compared as they are. The keyword is
                // escaped only for quoting, so a % or _ in it acts as a LIKE wildcard.
                var query = ce.ExecuteReaderCommand(string.Format(@"SELECT urun_id,stok_miktari,eczane_fiyat,urun_adi,urun_barkod FROM( SELECT urun_id, stok_miktari, eczane_fiyat, urun_adi, urun_barkod,
                            case when urun_adi ilike TRANSLATE(E'{0}', 'İıÜüÖöÇçŞşĞğ', 'IiUuOoCcSsGg') || '%' then 1 else 2 end as aranan
                        FROM ralsarel_view_mustahzar_static_data WHERE search_text ilike '%' || TRANSLATE(E'{0}', 'İıÜüÖöÇçŞşĞğ', 'IiUuOoCcSsGg') || '%') tt ORDER BY aranan, urun_adi;", EscapeSql(SearchKeyword)));
                LogHelper.SaveLogs("F.Name : SetProductList | Command Executed");
                var response = new UrunBilgiRespose();
                if (query.HasValue)
                {
                    LogHelper.SaveLogs("F.Name : SetProductList | Query Has Data");
                    response.ResponseStatus = ResponseType.Succed;
                    response.UrunBilgi = new List<UrunBilgi>();
                    foreach (System.Data.DataRow dr in query.FirstTable.Rows)
                    {
                        // The -1 start is overwritten by TryParse, which yields 0 when urun_id
                        // cannot be parsed.
                        var productID = -1;
                        var amount = 0;
                        var price = decimal.Zero;
                        int.TryParse(dr["urun_id"].ToString(), out productID);
                        int.TryParse(dr["stok_miktari"].ToString(), out amount);
                        decimal.TryParse(dr["eczane_fiyat"].ToString(), out price);
                        response.UrunBilgi.Add(new UrunBilgi
                        {
                            UrunAdi = dr["urun_adi"].ToString(),
                            UrunBarkod = dr["urun_barkod"].ToString(),
                            UrunFiyat = price,
                            UrunId = productID,
                            StokMiktar = amount
                        });
                    }
                    LogHelper.SaveLogs("F.Name : SetProductList | Response Ready");
                    // All matches go out in one message, in the order the SQL returned them.
                    HubHelper.HubProxy.Invoke("SetRequestData", RequestGuid, response);
                    LogHelper.SaveLogs("F.Name : SetProductList | Response Sent");
                }
                else
                {
                    LogHelper.SaveLogs("F.Name : SetProductList | Response is NULL");
                    HubHelper.HubProxy.Invoke("SetRequestData", RequestGuid, new UrunBilgiRespose { ResponseStatus = ResponseType.NullData });
                }
            }
            catch (Exception ex)
            {
                // Same reply-then-log order as in SetProductAction.
                try
                {
                    HubHelper.HubProxy.Invoke("SetRequestData", RequestGuid, new UrunBilgiRespose { ResponseStatus = ResponseType.ServiceError });
                }
                catch (Exception exs)
                {
                    LogHelper.SaveExceptionLog(exs, "SetProductListSub");
                    return;
                }
                LogHelper.SaveExceptionLog(ex, "SetProductList");
            }
        }

        /// <summary>
        /// Counts ralsarel_tbl_qr_kod rows per product and miad date, then filters them by an
        /// optional date range and two flags. The SQL keeps rows whose bulundugu_yer is 1 or 11, or
        /// 6 with takas_tipi 1. It left-joins the product master for name, barcode and stock, and
        /// groups by miad and product, so adet is the number of rows sharing that date. A flag set
        /// to true is written into the SQL as 0, which switches its test on; false becomes 1, which
        /// lets every row pass that test.
        /// </summary>
        private static void SetMiadProductList(string RequestGuid, string MiadBaslangicTarih, string MiadBitisTarih, bool MiadiDolan, bool MiadiDolmakUzereOlan)
        {
            try
            {
                // Each date bound is skipped when its string equals 1980-01-01; otherwise it is
                // compared with q.miad cast to a date. Example with MiadiDolan false and
                // MiadiDolmakUzereOlan true: the third test reads 1 = 1 and passes. The fourth
                // reads 0 = 1 and falls back to miad being after today but no later than six
                // months from today.
                var queryText = string.Format(@"SELECT count(*) as adet , q.miad, q.urun_id, e.stok_miktari,e.urun_adi , e.urun_barkod   FROM ralsarel_tbl_qr_kod  q LEFT JOIN ralsarel_tbl_mustahzar_temel e ON e.urun_id = q.urun_id WHERE(q.bulundugu_yer = 1 or q.bulundugu_yer = 11 or (q.bulundugu_yer = 6 and q.takas_tipi = 1))  AND(E'{0}'='1980-01-01' OR E'{0}' <= q.miad::date)AND(E'{1}'='1980-01-01' OR E'{1}' >= q.miad::date)AND({2} = 1 OR q.miad <= current_date)AND({3} = 1 OR(q.miad::date <= current_date::date + interval'6 months' and q.miad::date > current_date::date)) GROUP BY q.miad, q.urun_id, e.stok_miktari, e.urun_adi, e.urun_barkod  order by e.urun_adi", EscapeSql(MiadBaslangicTarih), EscapeSql(MiadBitisTarih), MiadiDolan ? "0" : "1", MiadiDolmakUzereOlan ? "0" : "1");
                var ce = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
                // The raw parameters are logged back to back, so the start date, the end date and
                // two false flags give 1980-01-011980-01-01FalseFalse.
                LogHelper.SaveLogs((MiadBaslangicTarih + MiadBitisTarih + MiadiDolan.ToString() + MiadiDolmakUzereOlan.ToString()));
                var query = ce.ExecuteReaderCommand(queryText);
                LogHelper.SaveLogs("F.Name : SetMiadProductList | Command Executed");
                var response = new UrunMiadBilgiRespose();
                if (query.HasValue)
                {
                    LogHelper.SaveLogs("F.Name : SetMiadProductList | Query Has Data");
                    response.ResponseStatus = ResponseType.Succed;
                    response.UrunMiadBilgi = new List<UrunMiadBilgi>();
                    foreach (System.Data.DataRow dr in query.FirstTable.Rows)
                    {
                        // Because of the left join, a product missing from the master table comes
                        // back with a null name, barcode and stock. ToString then gives empty
                        // text, and the stock parse yields 0.
                        var date = DateTime.MinValue;
                        var productID = -1;
                        var amount = 0;
                        var qamount = 0;
                        int.TryParse(dr["urun_id"].ToString(), out productID);
                        // miad is read back from its text in the current culture and sent day
                        // first; a parse failure shows as 01/01/0001.
                        DateTime.TryParse(dr["miad"].ToString(), out date);
                        int.TryParse(dr["stok_miktari"].ToString(), out amount);
                        int.TryParse(dr["adet"].ToString(), out qamount);
                        response.UrunMiadBilgi.Add(new UrunMiadBilgi
                        {
                            UrunAdi = dr["urun_adi"].ToString(),
                            UrunBarkod = dr["urun_barkod"].ToString(),
                            Adet = qamount,
                            Miad = date.ToString("dd/MM/yyyy"),
                            UrunId = productID,
                            StokMiktar = amount
                        });
                    }
                    // The complete list goes out in one message after the loop.
                    HubHelper.HubProxy.Invoke("SetRequestData", RequestGuid, response);
                }
                else
                {
                    LogHelper.SaveLogs("F.Name : SetMiadProductList | Response is NULL");
                    HubHelper.HubProxy.Invoke("SetRequestData", RequestGuid, new UrunMiadBilgiRespose { ResponseStatus = ResponseType.NullData });
                }
            }
            catch (Exception ex)
            {
                // The client gets ServiceError. A failure to send that reply is logged instead of
                // the original exception.
                try
                {
                    HubHelper.HubProxy.Invoke("SetRequestData", RequestGuid, new UrunMiadBilgiRespose { ResponseStatus = ResponseType.ServiceError });
                }
                catch (Exception exs)
                {
                    LogHelper.SaveExceptionLog(exs, "SetMiadProductListSub");
                    return;
                }
                LogHelper.SaveExceptionLog(ex, "SetMiadProductList");
            }
        }
    }
}
