/*
 * Handles three shopping-cart requests from the hub: listing cart entries for a date range and an
 * IlacTipi value, adding a product with a quantity, and closing an entry by id. Each public Get
 * method logs the call and starts a BackgroundWorker that runs the matching private Set method, so
 * the caller returns at once. Each Set method works through the data layer's command executer and
 * then sends a response object to HubHelper.HubProxy's SetRequestData with the caller's
 * RequestGuid. All three Set methods handle errors the same way: they try to send a ServiceError
 * reply and log whichever exception is reached.
 */
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Utilities.MobileService.Helpers;
using RALSAREL.Utilities.MobileService.Objects;
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;

namespace RALSAREL.Utilities.MobileService.HubFunctions
{
    internal class ShoppingCardFunctions
    {
        /// <summary>
        /// Starts the listing on a worker thread; the lambda captures StartDate, EndDate and
        /// IlacTipi and passes them unchanged to SetShoppingCard.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetShoppingCard(string RequestGuid, DateTime StartDate, DateTime EndDate, int IlacTipi)
        {
            LogHelper.SaveLogs(string.Format("F.Name : {0} - Async Call Started, Params : {1}", "GetShoppingCard", RequestGuid));

            var funcWorker = new BackgroundWorker();
            funcWorker.DoWork += (sender, args) => { SetShoppingCard(RequestGuid, StartDate, EndDate, IlacTipi); };
            funcWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Logs the product id and quantity, then hands them to SetInsertProductToShoppingCard on a
        /// worker; neither value is checked here, so a zero or negative quantity goes through as
        /// given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetInsertProductToShoppingCard(string RequestGuid, int UrunId, int Miktar)
        {
            LogHelper.SaveLogs(string.Format("F.Name : {0} - Async Call Started, Params : {1} / {2}", "GetInsertProductToShoppingCard", UrunId, Miktar));

            var funcWorker = new BackgroundWorker();
            funcWorker.DoWork += (sender, args) => { SetInsertProductToShoppingCard(RequestGuid, UrunId, Miktar); };
            funcWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Same pattern, for closing a cart entry by SiparisId.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetDeleteProductFromShoppingCard(string RequestGuid, int SiparisId)
        {
            LogHelper.SaveLogs(string.Format("F.Name : {0} - Async Call Started, Params : {1}", "GetDeleteProductFromShoppingCard", SiparisId));

            var funcWorker = new BackgroundWorker();
            funcWorker.DoWork += (sender, args) => { SetDeleteProductFromShoppingCard(RequestGuid, SiparisId); };
            funcWorker.RunWorkerAsync();
        }
        /// <summary>
        /// Closes an entry by setting kapandi to true on its row instead of removing the row. The
        /// command's result is not checked, so the reply is Succed with Result true whether or not
        /// a row with that id exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SetDeleteProductFromShoppingCard(string RequestGuid, int SiparisId)
        {
            try
            {
                LogHelper.SaveLogs(string.Format("F.Name : {0} , Params : {1}", "SetDeleteProductFromShoppingCard", SiparisId));
                // The Executer Ready log line records that obtaining the command executer
                // succeeded, before any SQL runs.
                var Cmd = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
                LogHelper.SaveLogs("F.Name : SetDeleteProductFromShoppingCard | Executer Ready");

                // SiparisId is an int, so formatting it into the SQL text only ever produces
                // digits and an optional minus sign.
                Cmd.ExecuteReaderCommand(string.Format("UPDATE ralsarel_tbl_urun_siparis   SET kapandi = true where id  = {0}", SiparisId));

                var SepetUrunActionRespose = new SepetUrunActionRespose
                {
                    ResponseStatus = ResponseType.Succed,
                    SepetActionResult = new SepetActionResult { Result = true }
                };

                HubHelper.HubProxy.Invoke("SetRequestData", RequestGuid, SepetUrunActionRespose);
            }
            catch (Exception Ex)
            {
                // This error path is shared by all Set methods here. If sending ServiceError
                // throws, the send error is logged under the Sub-suffixed name, and the method
                // returns before logging the original exception.
                try
                {
                    HubHelper.HubProxy.Invoke("SetRequestData", RequestGuid, new SepetUrunActionRespose { ResponseStatus = ResponseType.ServiceError });
                }
                catch (Exception Ex2)
                {
                    LogHelper.SaveExceptionLog(Ex2, "SetDeleteProductFromShoppingCardSub");
                    return;
                }
                LogHelper.SaveExceptionLog(Ex, "SetDeleteProductFromShoppingCard");
            }
        }

        /// <summary>
        /// Adds a product to the cart through the fun_urun_siparis_insert stored procedure.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SetInsertProductToShoppingCard(string RequestGuid, int urunId, int miktar)
        {
            try
            {
                LogHelper.SaveLogs(string.Format("F.Name : {0} , Params : {1} - {2}", "SetInsertProductToShoppingCard", urunId, miktar));
                var Cmd = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
                LogHelper.SaveLogs("F.Name : SetInsertProductToShoppingCard | Executer Ready");

                var Parameters = new ParameterBag();
                // Only urun_id, miktar and istek_tarihi come from the request, and istek_tarihi is
                // the current local time; every other column gets a fixed starting value, with id
                // 0, son_islem_tipi -1 and siparis_tarih and vade_tarihi null.
                Parameters.AddNewParameter("id", 0);
                Parameters.AddNewParameter("urun_id", urunId);
                Parameters.AddNewParameter("miktar", miktar);
                Parameters.AddNewParameter("istek_tarihi", DateTime.Now);
                Parameters.AddNewParameter("yok_listesi", false);
                Parameters.AddNewParameter("okundu", false);
                Parameters.AddNewParameter("siparis_depo_id", 0);
                Parameters.AddNewParameter("siparis_urun_adet", 0);
                Parameters.AddNewParameter("siparis_tarih", null);
                Parameters.AddNewParameter("son_islem_tipi", -1);
                Parameters.AddNewParameter("aciklama", "");
                Parameters.AddNewParameter("kapandi", false);
                Parameters.AddNewParameter("mal_fazlasi", 0);
                Parameters.AddNewParameter("vade_tarihi", null);
                Parameters.AddNewParameter("depocu_fiyati", 0);

                // The procedure's result is ignored; what makes the reply a success is reaching
                // the next line without an exception.
                Cmd.ExecuteSpReader("fun_urun_siparis_insert", Parameters);
                LogHelper.SaveLogs("F.Name : SetInsertProductToShoppingCard | Command Executed");

                var SepetUrunActionRespose = new SepetUrunActionRespose
                {
                    ResponseStatus = ResponseType.Succed,
                    SepetActionResult = new SepetActionResult { Result = true }
                };

                HubHelper.HubProxy.Invoke("SetRequestData", RequestGuid, SepetUrunActionRespose);
            }
            catch (Exception Ex)
            {
                try
                {
                    HubHelper.HubProxy.Invoke("SetRequestData", RequestGuid, new SepetUrunActionRespose { ResponseStatus = ResponseType.ServiceError });
                }
                catch (Exception Ex2)
                {
                    LogHelper.SaveExceptionLog(Ex2, "SetInsertProductToShoppingCardSub");
                    return;
                }
                LogHelper.SaveExceptionLog(Ex, "SetInsertProductToShoppingCard");
            }
        }

        /// <summary>
        /// Lists cart entries by calling fun_urun_siparis_select_bydate with the date range and
        /// IlacTipi, then converts each returned row into a SepetBilgi.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SetShoppingCard(string RequestGuid, DateTime StartDate, DateTime EndDate, int IlacTipi)
        {
            try
            {
                LogHelper.SaveLogs(string.Format("F.Name : {0} , Params : {1}", "SetShoppingCard", RequestGuid));
                var Cmd = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
                LogHelper.SaveLogs("F.Name : SetShoppingCard | Executer Ready");

                var Parameters = new ParameterBag();
                Parameters.AddNewParameter("_start_date", StartDate);
                Parameters.AddNewParameter("_end_date", EndDate);
                Parameters.AddNewParameter("_ilac_tipi", IlacTipi);

                var Result = Cmd.ExecuteSpReader("fun_urun_siparis_select_bydate", Parameters);
                LogHelper.SaveLogs("F.Name : SetShoppingCard | Command Executed");

                var SepetBilgiRespose = new SepetBilgiRespose();
                // HasValue decides between a populated Succed reply and a NullData reply that
                // carries no list.
                if (Result.HasValue)
                {
                    LogHelper.SaveLogs("F.Name : SetShoppingCard | Query Has Data");
                    SepetBilgiRespose.ResponseStatus = ResponseType.Succed;
                    SepetBilgiRespose.SepetBilgi = new System.Collections.Generic.List<SepetBilgi>();

                    foreach (DataRow item in Result.FirstTable.Rows)
                    {
                        // Every local starts at a default and is then overwritten by TryParse. On
                        // a parse failure TryParse itself writes the type's default (0, false or
                        // DateTime.MinValue), so an empty or DBNull column ends up as that
                        // default.
                        DateTime SonAlimTarihi = DateTime.MinValue;
                        DateTime IstekTarihi = DateTime.MinValue;
                        DateTime SiparisTarih = DateTime.MinValue;
                        decimal SonAlimBirimMaliyet = 0;
                        decimal SonAlimToplamMaliyet = 0;
                        bool YokListesi = false;
                        bool Okundu = false;
                        bool FiyatDegisim = false;
                        int Id = 0;
                        int UrunId = -1;
                        int StokMiktari = 0;
                        int KritikStokMiktari = 0;
                        int FiyatDegisimTipi = 0;
                        int SiparisUrunAdet = 0;
                        int UrunIlacTipi = 0;
                        int Miktar = 0;
                        string SonAlimAdet = "0";

                        int.TryParse(item["id"].ToString(), out Id);
                        int.TryParse(item["urun_id"].ToString(), out UrunId);
                        int.TryParse(item["stok_miktari"].ToString(), out StokMiktari);
                        int.TryParse(item["kritik_stok_miktari"].ToString(), out KritikStokMiktari);
                        // son_alim_adet is passed through as raw text and is not parsed.
                        SonAlimAdet = item["son_alim_adet"].ToString();
                        int.TryParse(item["siparis_urun_adet"].ToString(), out SiparisUrunAdet);
                        int.TryParse(item["ilac_tipi"].ToString(), out UrunIlacTipi);
                        int.TryParse(item["miktar"].ToString(), out Miktar);
                        int.TryParse(item["fyat_degisim_tipi"].ToString(), out FiyatDegisimTipi);
                        decimal.TryParse(item["son_alim_birim_maliyet"].ToString(), out SonAlimBirimMaliyet);
                        decimal.TryParse(item["son_alim_toplam_maliyet"].ToString(), out SonAlimToplamMaliyet);
                        bool.TryParse(item["yok_listesi"].ToString(), out YokListesi);
                        bool.TryParse(item["okundu"].ToString(), out Okundu);
                        bool.TryParse(item["fiyat_degisim"].ToString(), out FiyatDegisim);
                        DateTime.TryParse(item["son_alim_tarihi"].ToString(), out SonAlimTarihi);
                        DateTime.TryParse(item["istek_tarihi"].ToString(), out IstekTarihi);
                        DateTime.TryParse(item["siparis_tarih"].ToString(), out SiparisTarih);

                        // DateTime.MinValue marks a missing date and is sent as an empty string.
                        // For example, a NULL siparis_tarih becomes "" through ToString, fails to
                        // parse, stays MinValue and goes out as "", while a real date goes out as
                        // dd/MM/yyyy.
                        SepetBilgiRespose.SepetBilgi.Add(new SepetBilgi
                        {
                            UrunId = UrunId,
                            IlacTipi = UrunIlacTipi,
                            Id = Id,
                            KritikStokMiktari = KritikStokMiktari,
                            StokMiktari = StokMiktari,
                            Miktar = Miktar,
                            SiparisUrunAdet = SiparisUrunAdet,
                            SonAlimAdet = SonAlimAdet,
                            UrunAdi = item["urun_adi"].ToString(),
                            DepoAdi = item["depoadi"].ToString(),
                            SonAlimTarihi = SonAlimTarihi == DateTime.MinValue ? "" : SonAlimTarihi.ToString("dd/MM/yyyy"),
                            IstekTarihi = IstekTarihi == DateTime.MinValue ? "" : IstekTarihi.ToString("dd/MM/yyyy"),
                            SiparisTarih = SiparisTarih == DateTime.MinValue ? "" : SiparisTarih.ToString("dd/MM/yyyy"),
                            YokListesi = YokListesi,
                            Okundu = Okundu,
                            FiyatDegisim = item["fiyat_degisim"].ToString(),
                            FiyatDegisimTipi = FiyatDegisimTipi,
                            SonAlimBirimMaliyet = SonAlimBirimMaliyet,
                            SonAlimToplamMaliyet = SonAlimToplamMaliyet
                        });

                    }

                    // The log lines before and after Invoke show whether a failure happened while
                    // building the response or while sending it.
                    LogHelper.SaveLogs("F.Name : SetShoppingCard | Response Ready");
                    HubHelper.HubProxy.Invoke("SetRequestData", RequestGuid, SepetBilgiRespose);
                    LogHelper.SaveLogs("F.Name : SetShoppingCard | Response Sent");
                }
                else
                {
                    LogHelper.SaveLogs("F.Name : SetShoppingCard | Response is NULL");
                    HubHelper.HubProxy.Invoke("SetRequestData", RequestGuid, new SepetBilgiRespose { ResponseStatus = ResponseType.NullData });
                }
            }
            catch (Exception Ex)
            {
                // A failure anywhere above, including inside the row loop, discards any partial
                // list, and the caller gets only ServiceError.
                try
                {
                    HubHelper.HubProxy.Invoke("SetRequestData", RequestGuid, new SepetBilgiRespose { ResponseStatus = ResponseType.ServiceError });
                }
                catch (Exception Ex2)
                {
                    LogHelper.SaveExceptionLog(Ex2, "SetShoppingCardSub");
                    return;
                }
                LogHelper.SaveExceptionLog(Ex, "SetShoppingCard");
            }
        }

    }
}
