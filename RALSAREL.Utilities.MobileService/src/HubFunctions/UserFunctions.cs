/*
 * Serves user activity-log requests from the hub. GetUserActions starts a BackgroundWorker that
 * reads log entries joined with user names for a date range. Each entry becomes a UserAction with
 * a formatted date, time, description and a readable operation type. The list goes back through
 * HubHelper.HubProxy under the caller's RequestGuid.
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
    internal class UserFunctions
    {
        /// <summary>
        /// Returns as soon as the worker starts; the reply arrives later through SetRequestData.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetUserActions(string RequestGuid, DateTime startDate, DateTime endDate)
        {
            LogHelper.SaveLogs(string.Format("F.Name : {0} , Params : {1}", "GetUserActions", startDate.ToString("dd-MM-yyyy") + " " + endDate.ToString("dd-MM-yyyy")));

            var funcWorker = new BackgroundWorker();
            funcWorker.DoWork += (sender, args) => { SetUserActions(RequestGuid, startDate, endDate); };
            funcWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Translates the stored operation_type number through StaticData.LogIslemTipleri; any
        /// exception from this lookup is raised inside the row loop, so the whole request ends as
        /// ServiceError.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string IslemTipiGetir(int IslemTipi)
        {
            return StaticData.LogIslemTipleri[IslemTipi];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SetUserActions(string RequestGuid, DateTime startDate, DateTime endDate)
        {
            try
            {
                LogHelper.SaveLogs(string.Format("F.Name : {0} , Params : {1}", "SetUserActions", startDate.ToString("dd-MM-yyyy") + " " + endDate.ToString("dd-MM-yyyy")));

                var Cmd = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
                // The implicit join keeps only log rows whose user_id matches a user. Both day
                // bounds are inclusive, and rows are ordered oldest first by date, then by time.
                var QueryText = string.Format(@"SELECT ralsarel_tbl_user_log.*,ralsarel_tbl_kullanicilar.kullanici_adi FROM ralsarel_tbl_user_log, ralsarel_tbl_kullanicilar  WHERE ralsarel_tbl_user_log.user_id = ralsarel_tbl_kullanicilar.id AND log_date::date >= '{0}'::date AND  log_date::date <= '{1}'::date ORDER BY log_date,log_time;", startDate.ToString("yyyy-MM-dd"), endDate.ToString("yyyy-MM-dd"));
                var Result = Cmd.ExecuteReaderCommand(QueryText);

                // The list is created up front, so a successful reply always carries a list, even
                // before rows are added.
                var UserActionRespose = new UserActionRespose { KullaniciHareket = new List<UserAction>() };
                if (Result.HasValue)
                {
                    LogHelper.SaveLogs("F.Name : SetUserActions | Query Has Result");
                    UserActionRespose.ResponseStatus = ResponseType.Succed;
                    foreach (DataRow item in Result.FirstTable.Rows)
                    {
                        DateTime IslemTarih = DateTime.Now;
                        // An unparsable date or time comes out of TryParse as DateTime.MinValue;
                        // IslemSaat contributes only its hours and minutes.
                        DateTime.TryParse(item["log_date"].ToString(), out IslemTarih);
                        DateTime IslemSaat = DateTime.Now;
                        DateTime.TryParse(item["log_time"].ToString(), out IslemSaat);
                        int IslemTipi;
                        int.TryParse(item["operation_type"].ToString(), out IslemTipi);

                        // The other column is appended only when it is non-empty: aciklama "A"
                        // with other "B" gives "A - B", while an empty or NULL other leaves just
                        // "A".
                        var UserAction = new UserAction
                        {
                            IslemTarih = IslemTarih.ToString("dd/MM/yyy"),
                            IslemSaat = IslemSaat.ToString("HH:mm"),
                            KullaniciAdi = item["kullanici_adi"].ToString(),
                            Aciklama = string.IsNullOrEmpty(item["other"].ToString()) ? item["aciklama"].ToString() : string.Format("{0} - {1}", item["aciklama"].ToString(), item["other"].ToString()),
                            IslemTipi = IslemTipiGetir(IslemTipi)

                        };

                        UserActionRespose.KullaniciHareket.Add(UserAction);
                    }
                    HubHelper.HubProxy.Invoke("SetRequestData", RequestGuid, UserActionRespose);
                }
                else
                {
                    LogHelper.SaveLogs("F.Name : SetUserActions | Response is NULL");
                    HubHelper.HubProxy.Invoke("SetRequestData", RequestGuid, new UserActionRespose { ResponseStatus = ResponseType.NullData });
                }
            }
            catch (Exception Ex)
            {
                // Same fallback as the other hub functions: if the ServiceError send fails, that
                // failure is logged and the method returns before the original exception is
                // logged.
                try
                {
                    HubHelper.HubProxy.Invoke("SetRequestData", RequestGuid, new UserActionRespose { ResponseStatus = ResponseType.ServiceError });
                }
                catch (Exception Ex2)
                {
                    LogHelper.SaveExceptionLog(Ex2, "SetUserActionsSub");
                    return;
                }
                LogHelper.SaveExceptionLog(Ex, "SetUserActions");
            }
        }
    }
}
