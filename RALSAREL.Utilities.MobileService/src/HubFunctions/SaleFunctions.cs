/*
 * Serves sales-list requests that come through the hub. The public entry logs the call and starts
 * a BackgroundWorker. The worker queries sales within a date range, maps each row into a
 * SatisBilgi and sends the whole list back through HubHelper.HubProxy under the caller's
 * RequestGuid. The reply status separates success, no data and service error.
 */
using RALSAREL.Utilities.MobileService.Helpers;
using RALSAREL.Utilities.MobileService.Objects;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;

namespace RALSAREL.Utilities.MobileService.HubFunctions
{
    internal class SaleFunctions
    {
        /// <summary>
        /// Returns as soon as the worker starts; the result reaches the caller only through the hub
        /// call made by SetSaleInformation, not through a return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetSaleInformation(string RequestGuid, DateTime startDate, DateTime endDate)
        {
            LogHelper.SaveLogs(string.Format("F.Name : {0} - Async Call Started, Params : {1}", "GetSaleInformation", startDate.ToString("dd-MM-yyyy") + " " + endDate.ToString("dd-MM-yyyy")));

            var funcWorker = new BackgroundWorker();
            funcWorker.DoWork += (sender, args) => { SetSaleInformation(RequestGuid, startDate, endDate); };
            funcWorker.RunWorkerAsync();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SetSaleInformation(string RequestGuid, DateTime startDate, DateTime endDate)
        {
            try
            {
                LogHelper.SaveLogs(string.Format("F.Name : {0} , Params : {1}", "SetSaleInformation", startDate.ToString("dd-MM-yyyy") + " " + endDate.ToString("dd-MM-yyyy")));

                var Cmd = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
                // Both sides of each comparison are cast to date, so the start and end days are
                // included whole, and a sale late on the end day still matches; rows come newest
                // first, with id breaking ties.
                var QueryText = string.Format(@"SELECT * FROM ralsarel_view_satis_liste_mobil WHERE satis_tarih::date >= '{0}'::date AND  satis_tarih::date <= '{1}'::date ORDER BY satis_tarih DESC, id DESC;", startDate.ToString("yyyy-MM-dd"), endDate.ToString("yyyy-MM-dd"));
                var Result = Cmd.ExecuteReaderCommand(QueryText);

                var SatisBilgiRespose = new SatisBilgiRespose();
                if (Result.HasValue)
                {
                    SatisBilgiRespose.ResponseStatus = ResponseType.Succed;
                    SatisBilgiRespose.SatisBilgi = new List<SatisBilgi>();
                    foreach (DataRow item in Result.FirstTable.Rows)
                    {
                        decimal ToplamBrutFiyat = 0;
                        decimal ToplamTutar = 0;
                        decimal TahsilEdilenTutar = 0;
                        // When the column text doesn't parse, TryParse writes zero, so a DBNull
                        // that ToString turns into an empty string appears as a 0 total.
                        decimal.TryParse(item["toplam_brut_fiyat"].ToString(), out ToplamBrutFiyat);
                        decimal.TryParse(item["toplam_tutar"].ToString(), out ToplamTutar);
                        decimal.TryParse(item["toplam_tahsil_edilen_tutar"].ToString(), out TahsilEdilenTutar);
                        DateTime SatisTarih = DateTime.Now;
                        DateTime.TryParse(item["satis_tarih"].ToString(), out SatisTarih);
                        int Id;
                        int.TryParse(item["id"].ToString(), out Id);
                        int IslemTipi;
                        int.TryParse(item["islem_tipi"].ToString(), out IslemTipi);
                        int UserId;
                        int.TryParse(item["user_id"].ToString(), out UserId);

                        // In this mapping, ToplamTutar receives the gross price total, HastaTutari
                        // receives toplam_tutar, and OdemeTipi carries the veresiye column as
                        // text.
                        var SatisBilgi = new SatisBilgi
                        {

                            KullaniciAdi = item["kullanici_adi"].ToString(),
                            HastaAdi = item["hasta_adi"].ToString(),
                            SatisTipi = item["satis_tip_aciklama"].ToString(),
                            KurumAdi = item["kurum_adi"].ToString(),
                            OdemeTipi = item["veresiye"].ToString(),
                            IslemTarihi = SatisTarih.ToString("dd/MM/yyyy"),
                            ToplamTutar = ToplamBrutFiyat,
                            HastaTutari = ToplamTutar,
                            SatisTuru = IslemTipi,
                            TahsilEdilenTutar = TahsilEdilenTutar,
                            SatisFaturaId = Id,
                            UserId =UserId
                        };

                        SatisBilgiRespose.SatisBilgi.Add(SatisBilgi);
                    }
                    // Each reply, on every path through this method, is sent with the same
                    // RequestGuid that was passed in.
                    HubHelper.HubProxy.Invoke("SetRequestData", RequestGuid, SatisBilgiRespose);
                }
                else
                    HubHelper.HubProxy.Invoke("SetRequestData", RequestGuid, new SatisBilgiRespose { ResponseStatus = ResponseType.NullData });
            }
            catch (Exception Ex)
            {
                // If sending the ServiceError reply also throws, only that send failure is logged
                // and the original exception is not; the original is logged only after the error
                // reply was sent.
                try
                {
                    HubHelper.HubProxy.Invoke("SetRequestData", RequestGuid, new SatisBilgiRespose { ResponseStatus = ResponseType.ServiceError });
                }
                catch (Exception Ex2)
                {
                    LogHelper.SaveExceptionLog(Ex2, "SetSaleInformationSub");
                    return;
                }
                LogHelper.SaveExceptionLog(Ex, "SetSaleInformation");
            }
        }
    }
}
