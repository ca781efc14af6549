/*
 * Builds a cash-register summary for a date range and sends it back to the hub without blocking
 * the caller. GetDailyCashier hands the work to a BackgroundWorker, whose DoWork runs
 * SetDailyCashier on a thread-pool thread, and returns at once. SetDailyCashier calls the stored
 * function fun_rpt_kasa_cari_dokum and reads the first row of its first table into cash and
 * credit-card amounts. It then derives net cash, net card and a grand total, and invokes the hub
 * method SetRequestData with the caller's RequestGuid and a CashierInformationResponse. The
 * RequestGuid is the only link between request and reply, and each outcome, including failure,
 * ends with an attempt to send a reply under it.
 */
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Utilities.MobileService.Helpers;
using RALSAREL.Utilities.MobileService.Objects;
using System;
using System.ComponentModel;
using System.Collections.Generic;

namespace RALSAREL.Utilities.MobileService.HubFunctions
{
    /// <summary>
    /// Holds no state of its own; every call works only on its arguments, so concurrent requests
    /// with different RequestGuids do not interfere.
    /// </summary>
    internal class CashierFunctions
    {
        /// <summary>
        /// Entry point for a cashier report request. It returns before any database work starts, so
        /// the result reaches the requester only through the later SetRequestData hub call, never
        /// through a return value.
        /// </summary>
        public static void GetDailyCashier(string RequestGuid, DateTime startDate, DateTime endDate)
        {
            // Only the date part of each bound is logged, in dd-MM-yyyy form, while the full
            // DateTime values, time of day included, are passed on to the query.
            LogHelper.SaveLogs(string.Format("F.Name : {0} - Async Call Started, Params : {1}", "GetDailyCashier", startDate.ToString("dd-MM-yyyy") + " " + endDate.ToString("dd-MM-yyyy")));
            // A new worker is created per request and is not kept afterwards; nothing subscribes
            // to its progress or completion events, so SetDailyCashier must handle and report its
            // own errors.
            var bWorker = new BackgroundWorker();
            // The anonymous delegate captures the three arguments, so the background run uses the
            // values given to this call.
            bWorker.DoWork += delegate { SetDailyCashier(RequestGuid, startDate, endDate); };

            // Starts DoWork on a thread-pool thread and returns immediately.
            bWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the worker thread. Any exception in the query, row access or hub call is caught
        /// below and turned into a ServiceError reply, so a table with no rows, which makes Rows[0]
        /// throw, reaches the requester as a service error rather than as NullData.
        /// </summary>
        static void SetDailyCashier(string RequestGuid, DateTime startDate, DateTime endDate)
        {
            try
            {
                LogHelper.SaveLogs(string.Format("F.Name : {0} , Params : {1}", "GetDailyCashier", startDate.ToString("dd-MM-yyyy") + " " + endDate.ToString("dd-MM-yyyy")));
                var Executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
                var ParamBag = new ParameterBag();
                // The date bounds go to the stored function as its start and end parameters, named
                // _baslangic_tarih and _bitis_tarih.
                ParamBag.AddNewParameter("_baslangic_tarih", startDate, false);
                ParamBag.AddNewParameter("_bitis_tarih", endDate, false);
                // The user parameter is passed as null, so the function receives no user value.
                ParamBag.AddNewParameter("_user_id", null, false);

                LogHelper.SaveLogs("F.Name : SetDailyCashier | Command Executing");
                // Only the first row of the first result table is read below, so any further rows
                // or tables returned by the function are ignored.
                var OResult = Executer.ExecuteSpReader("fun_rpt_kasa_cari_dokum", ParamBag);
                LogHelper.SaveLogs("F.Name : SetDailyCashier | Command Executed");

                var CashierResponse = new CashierInformationResponse();

                // When HasValue is false, the else branch sends a NullData reply with no
                // CashierInformation list.
                if (OResult.HasValue)
                {
                    LogHelper.SaveLogs("F.Name : SetDailyCashier | Query Has Data");
                    CashierResponse.CashierInformation = new List<CashierInformation>();
                    CashierResponse.ResponseStatus = ResponseType.Succed;

                    // Each variable holds one column of the result row and starts at zero.
                    // Decimal.TryParse also sets its out value to zero when parsing fails, so a
                    // database null or text that does not parse counts as zero in the totals
                    // instead of raising an error.
                    Decimal PerakendeNakit = default(Decimal);
                    Decimal PerakendeKredi = default(Decimal);
                    Decimal IadeNakit = default(Decimal);
                    Decimal IadeKredi = default(Decimal);
                    Decimal MedulaHKPNakit = default(Decimal);
                    Decimal MedulaHKPKredi = default(Decimal);
                    Decimal MedulaFFNakit = default(Decimal);
                    Decimal MedulaFFKredi = default(Decimal);
                    Decimal MedulaRKPNakit = default(Decimal);
                    Decimal MedulaRKPKredi = default(Decimal);
                    Decimal MedulaMKPNakit = default(Decimal);
                    Decimal MedulaMKPKredi = default(Decimal);
                    Decimal OzelSigortaHKPNakit = default(Decimal);
                    Decimal OzelSigortaHKPKredi = default(Decimal);
                    Decimal OzelSigortaFFNakit = default(Decimal);
                    Decimal OzelSigortaFFKredi = default(Decimal);
                    Decimal OzelSigortaRKPNakit = default(Decimal);
                    Decimal OzelSigortaRKPKredi = default(Decimal);
                    Decimal OzelSigortaMKPNakit = default(Decimal);
                    Decimal OzelSigortaMKPKredi = default(Decimal);
                    Decimal ManuelReceteHKPNakit = default(Decimal);
                    Decimal ManuelReceteHKPKredi = default(Decimal);
                    Decimal ManuelReceteFFNakit = default(Decimal);
                    Decimal ManuelReceteFFKredi = default(Decimal);
                    Decimal ManuelReceteRKPNakit = default(Decimal);
                    Decimal ManuelReceteRKPKredi = default(Decimal);
                    Decimal ManuelReceteMKPNakit = default(Decimal);
                    Decimal ManuelReceteMKPKredi = default(Decimal);
                    Decimal TahsilatNakit = default(Decimal);
                    Decimal TahsilatKrediKarti = default(Decimal);
                    Decimal MedulaTahsilatNakit = default(Decimal);
                    Decimal MedulaTahsilatKrediKarti = default(Decimal);
                    Decimal OdemeNakit = default(Decimal);
                    Decimal OdemeKredi = default(Decimal);
                    Decimal IptalPerakendeNakit = default(Decimal);
                    Decimal IptalPerakendeKredi = default(Decimal);
                    Decimal GenelNakit = default(Decimal);
                    Decimal GenelKredi = default(Decimal);
                    Decimal GenelToplam = default(Decimal);

                    // Values are turned into text with ToString and parsed back with the current
                    // thread culture, so the decimal separator in the column text must match that
                    // culture or the amount silently becomes zero.
                    Decimal.TryParse(OResult.FirstTable.Rows[0]["kasa_perakende_satis_nakit"].ToString(), out PerakendeNakit);
                    Decimal.TryParse(OResult.FirstTable.Rows[0]["kasa_perakende_satis_kredi_karti"].ToString(), out PerakendeKredi);
                    Decimal.TryParse(OResult.FirstTable.Rows[0]["kasa_perakende_satis_iade_nakit"].ToString(), out IadeNakit);
                    Decimal.TryParse(OResult.FirstTable.Rows[0]["kasa_perakende_satis_iade_kredi_karti"].ToString(), out IadeKredi);
                    Decimal.TryParse(OResult.FirstTable.Rows[0]["kasa_medula_receteli_satis_hkpe_nakit"].ToString(), out MedulaHKPNakit);
                    Decimal.TryParse(OResult.FirstTable.Rows[0]["kasa_medula_receteli_satis_hkpe_kredi_karti"].ToString(), out MedulaHKPKredi);
                    Decimal.TryParse(OResult.FirstTable.Rows[0]["kasa_medula_receteli_satis_fiyat_farki_nakit"].ToString(), out MedulaFFNakit);
                    Decimal.TryParse(OResult.FirstTable.Rows[0]["kasa_medula_receteli_satis_fiyat_farki_kredi_karti"].ToString(), out MedulaFFKredi);
                    Decimal.TryParse(OResult.FirstTable.Rows[0]["kasa_medula_receteli_recete_katilim_payi_nakit"].ToString(), out MedulaRKPNakit);
                    Decimal.TryParse(OResult.FirstTable.Rows[0]["kasa_medula_receteli_recete_katilim_payi_kredi_karti"].ToString(), out MedulaRKPKredi);
                    Decimal.TryParse(OResult.FirstTable.Rows[0]["kasa_medula_receteli_muayene_katilim_payi_nakit"].ToString(), out MedulaMKPNakit);
                    Decimal.TryParse(OResult.FirstTable.Rows[0]["kasa_medula_receteli_muayene_katilim_payi_kredi_karti"].ToString(), out MedulaMKPKredi);
                    Decimal.TryParse(OResult.FirstTable.Rows[0]["kasa_ozel_sigorta_receteli_satis_hkpe_nakit"].ToString(), out OzelSigortaHKPNakit);
                    Decimal.TryParse(OResult.FirstTable.Rows[0]["kasa_ozel_sigorta_receteli_satis_hkpe_kredi_karti"].ToString(), out OzelSigortaHKPKredi);
                    Decimal.TryParse(OResult.FirstTable.Rows[0]["kasa_ozel_sigorta_receteli_satis_fiyat_farki_nakit"].ToString(), out OzelSigortaFFNakit);
                    Decimal.TryParse(OResult.FirstTable.Rows[0]["kasa_ozel_sigorta_receteli_satis_fiyat_farki_kredi_karti"].ToString(), out OzelSigortaFFKredi);
                    Decimal.TryParse(OResult.FirstTable.Rows[0]["kasa_ozel_sigorta_receteli_recete_katilim_payi_nakit"].ToString(), out OzelSigortaRKPNakit);
                    Decimal.TryParse(OResult.FirstTable.Rows[0]["kasa_ozel_sigorta_receteli_recete_katilim_payi_kredi_karti"].ToString(), out OzelSigortaRKPKredi);
                    Decimal.TryParse(OResult.FirstTable.Rows[0]["kasa_ozel_sigorta_receteli_muayene_katilim_payi_nakit"].ToString(), out OzelSigortaMKPNakit);
                    Decimal.TryParse(OResult.FirstTable.Rows[0]["kasa_ozel_sigorta_receteli_muayene_katilim_payi_kredi_karti"].ToString(), out OzelSigortaMKPKredi);
                    Decimal.TryParse(OResult.FirstTable.Rows[0]["kasa_manuel_receteli_satis_hkpe_nakit"].ToString(), out ManuelReceteHKPNakit);
                    Decimal.TryParse(OResult.FirstTable.Rows[0]["kasa_manuel_receteli_satis_hkpe_kredi_karti"].ToString(), out ManuelReceteHKPKredi);
                    Decimal.TryParse(OResult.FirstTable.Rows[0]["kasa_manuel_receteli_satis_fiyat_farki_nakit"].ToString(), out ManuelReceteFFNakit);
                    Decimal.TryParse(OResult.FirstTable.Rows[0]["kasa_manuel_receteli_satis_fiyat_farki_kredi_karti"].ToString(), out ManuelReceteFFKredi);
                    Decimal.TryParse(OResult.FirstTable.Rows[0]["kasa_manuel_receteli_recete_katilim_payi_nakit"].ToString(), out ManuelReceteRKPNakit);
                    Decimal.TryParse(OResult.FirstTable.Rows[0]["kasa_manuel_receteli_recete_katilim_payi_kredi_karti"].ToString(), out ManuelReceteRKPKredi);
                    Decimal.TryParse(OResult.FirstTable.Rows[0]["kasa_manuel_receteli_muayene_katilim_payi_nakit"].ToString(), out ManuelReceteMKPNakit);
                    Decimal.TryParse(OResult.FirstTable.Rows[0]["kasa_manuel_receteli_muayene_katilim_payi_kredi_karti"].ToString(), out ManuelReceteMKPKredi);
                    Decimal.TryParse(OResult.FirstTable.Rows[0]["kasa_tahsilat_nakit"].ToString(), out TahsilatNakit);
                    Decimal.TryParse(OResult.FirstTable.Rows[0]["kasa_tahsilat_kredi_karti"].ToString(), out TahsilatKrediKarti);
                    Decimal.TryParse(OResult.FirstTable.Rows[0]["kasa_medula_tahsilat_nakit"].ToString(), out MedulaTahsilatNakit);
                    Decimal.TryParse(OResult.FirstTable.Rows[0]["kasa_medula_tahsilat_kredi_karti"].ToString(), out MedulaTahsilatKrediKarti);
                    Decimal.TryParse(OResult.FirstTable.Rows[0]["kasa_odemeler_nakit"].ToString(), out OdemeNakit);
                    Decimal.TryParse(OResult.FirstTable.Rows[0]["kasa_odemeler_kredi_karti"].ToString(), out OdemeKredi);
                    // The cancelled retail amounts are read only to be deducted in the totals;
                    // they are not copied into the response object.
                    Decimal.TryParse(OResult.FirstTable.Rows[0]["kasa_perakende_satis_silinen_nakit"].ToString(), out IptalPerakendeNakit);
                    Decimal.TryParse(OResult.FirstTable.Rows[0]["kasa_perakende_satis_silinen_kredi_karti"].ToString(), out IptalPerakendeKredi);

                    // Gross cash is the sum of fourteen cash columns: retail sales, the four
                    // Medula, four private-insurance and four manual-prescription amounts, plus
                    // collections.
                    GenelNakit = ManuelReceteMKPNakit + ManuelReceteRKPNakit + ManuelReceteFFNakit + ManuelReceteHKPNakit + PerakendeNakit + MedulaHKPNakit + MedulaFFNakit + MedulaRKPNakit + MedulaMKPNakit + OzelSigortaHKPNakit + OzelSigortaFFNakit + OzelSigortaRKPNakit + OzelSigortaMKPNakit + TahsilatNakit;
                    // Deductions use Math.Abs, so a column stored as -15 or as 15 reduces the
                    // total by 15 either way. Example: gross cash 120, refund -15, payments 30,
                    // cancelled retail 5 and Medula collections 10 give 120 - (15 + 30 + 5 + 10) =
                    // 60.
                    GenelNakit -= Math.Abs(IadeNakit) + Math.Abs(OdemeNakit) + Math.Abs(IptalPerakendeNakit) + Math.Abs(MedulaTahsilatNakit);
                    // Card total uses the same fourteen columns as the cash total, taken from
                    // their credit-card counterparts.
                    GenelKredi = ManuelReceteMKPKredi + ManuelReceteRKPKredi + ManuelReceteFFKredi + ManuelReceteHKPKredi + PerakendeKredi + MedulaHKPKredi + MedulaFFKredi + MedulaRKPKredi + MedulaMKPKredi + OzelSigortaHKPKredi + OzelSigortaFFKredi + OzelSigortaRKPKredi + OzelSigortaMKPKredi + TahsilatKrediKarti;
                    // Same deduction rule as for cash, using the card refund, payment, cancelled
                    // retail and Medula collection columns.
                    GenelKredi -= Math.Abs(IadeKredi) + Math.Abs(OdemeKredi) + Math.Abs(IptalPerakendeKredi) + Math.Abs(MedulaTahsilatKrediKarti);
                    // Grand total is net cash plus net card; with 60 cash and 40 card it is 100.
                    GenelToplam = GenelNakit + GenelKredi;

                    // Exactly one CashierInformation entry is added, holding the whole range.
                    // BorcTahsilat fields repeat the collection amounts, and the unprefixed HKP,
                    // FF, RKP and MKP fields repeat the Medula amounts.
                    CashierResponse.CashierInformation.Add(new CashierInformation()
                    {
                        PerakendeNakit = PerakendeNakit,
                        PerakendeKredi = PerakendeKredi,
                        IadeNakit = IadeNakit,
                        IadeKredi = IadeKredi,
                        MedulaHKPNakit = MedulaHKPNakit,
                        MedulaHKPKredi = MedulaHKPKredi,
                        MedulaFFNakit = MedulaFFNakit,
                        MedulaFFKredi = MedulaFFKredi,
                        MedulaRKPNakit = MedulaRKPNakit,
                        MedulaRKPKredi = MedulaRKPKredi,
                        MedulaMKPNakit = MedulaMKPNakit,
                        MedulaMKPKredi = MedulaMKPKredi,
                        OzelSigortaHKPNakit = OzelSigortaHKPNakit,
                        OzelSigortaHKPKredi = OzelSigortaHKPKredi,
                        OzelSigortaFFNakit = OzelSigortaFFNakit,
                        OzelSigortaFFKredi = OzelSigortaFFKredi,
                        OzelSigortaRKPNakit = OzelSigortaRKPNakit,
                        OzelSigortaRKPKredi = OzelSigortaRKPKredi,
                        OzelSigortaMKPNakit = OzelSigortaMKPNakit,
                        OzelSigortaMKPKredi = OzelSigortaMKPKredi,
                        ManuelReceteHKPNakit = ManuelReceteHKPNakit,
                        ManuelReceteHKPKredi = ManuelReceteHKPKredi,
                        ManuelReceteFFNakit = ManuelReceteFFNakit,
                        ManuelReceteFFKredi = ManuelReceteFFKredi,
                        ManuelReceteRKPNakit = ManuelReceteRKPNakit,
                        ManuelReceteRKPKredi = ManuelReceteRKPKredi,
                        ManuelReceteMKPNakit = ManuelReceteMKPNakit,
                        ManuelReceteMKPKredi = ManuelReceteMKPKredi,
                        BorcTahsilatNakit = TahsilatNakit,
                        BorcTahsilatKredi = TahsilatKrediKarti,
                        HKPNakit = MedulaHKPNakit,
                        HKPKredi = MedulaHKPKredi,
                        FFNakit = MedulaFFNakit,
                        FFKredi = MedulaFFKredi,
                        RKPNakit = MedulaRKPNakit,
                        RKPKredi = MedulaRKPKredi,
                        MKPNakit = MedulaMKPNakit,
                        MKPKredi = MedulaMKPKredi,
                        TahsilatNakit = TahsilatNakit,
                        TahsilatKrediKarti = TahsilatKrediKarti,
                        MedulaTahsilatNakit = MedulaTahsilatNakit,
                        MedulaTahsilatKrediKarti = MedulaTahsilatKrediKarti,
                        OdemeNakit = OdemeNakit,
                        OdemeKredi = OdemeKredi,
                        GenelNakit = GenelNakit,
                        GenelKredi = GenelKredi,
                        GenelToplam = GenelToplam
                    });

                    CashierResponse.ResponseStatus = ResponseType.Succed;
                    LogHelper.SaveLogs("F.Name : SetDailyCashier | Response is Ready");
                    // Sends the filled response to the hub under the requester's RequestGuid; if
                    // this call throws, the catch below tries to send a ServiceError reply for the
                    // same RequestGuid.
                    HubHelper.HubProxy.Invoke("SetRequestData", RequestGuid, CashierResponse);
                    LogHelper.SaveLogs("F.Name : SetDailyCashier | Response is Sent");
                }
                else
                {
                    LogHelper.SaveLogs("F.Name : SetDailyCashier | Response is Null");
                    // A NullData status with an empty response body tells the requester that the
                    // query ran but HasValue was false.
                    CashierResponse.ResponseStatus = ResponseType.NullData;
                    HubHelper.HubProxy.Invoke("SetRequestData", RequestGuid, CashierResponse);
                    LogHelper.SaveLogs("F.Name : SetDailyCashier | Response is Sent");
                }
            }
            catch (Exception ex)
            {
                // Reporting the failure can throw too, for example when the hub call itself caused
                // the first exception, so it gets its own handler.
                try
                {
                    HubHelper.HubProxy.Invoke("SetRequestData", RequestGuid, new CashierInformationResponse() { ResponseStatus = ResponseType.ServiceError });
                }
                catch (Exception fex)
                {
                    // When the error reply cannot be sent, only this second exception is logged
                    // and the method returns, so the original exception is not written to the log.
                    LogHelper.SaveExceptionLog(fex, "SetDailyCashierSub");
                    return;                    
                }
                // Reached only after the ServiceError reply was sent, so the original exception is
                // logged last.
                LogHelper.SaveExceptionLog(ex, "SetDailyCashier");
            }
        }
    }
}
