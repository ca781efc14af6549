/*
 * Registers the user and licence with a remote service on a background thread, and reads locally
 * stored licence and login data. A caller sets LoginInfo, LicenceInfo and LisansKontrol, then
 * calls UserRegister. The worker stores either the service reply or the caught error in
 * RegisterResponse, and on completion hands control back to LisansKontrol. LisansNoAl reads a
 * licence key from the local database, and GirisBilgiAl returns the portal credentials from the
 * pharmacy settings.
 */
using RALSAREL.Common.Exceptions;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages.BaseClasses;
using RALSAREL.Common.Objects.CommonObjects.RxApp.Request;
using RALSAREL.Common.Objects.CommonObjects.RxApp.Response;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Common.StaticData.Ayarlar;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Entegration.RxAppEntegration.Service;
using RALSAREL.Entegration.Track;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace RALSAREL.Presentation.Starter.Pages.Lisans.Functions
{
    public class LisansKontrolFunction
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        public string RxUDID { get; set; }
        public string RxUDIDKey { get; set; }
        public LisansNumarasi LisansNumarasi { get; set; }
        public RxKullaniciGiris RxKullaniciGiris { get; set; }
        public RxAppRegisterResponse RegisterResponse;
        private BackgroundWorker bwoRegisterWorker;
        private readonly Tracker _tracker = TrackerSingleton.GetTracker();
        public bool isGetHelp { get; set; }
        public Common.Objects.Startup.RxLoginInfo LoginInfo;
        public Common.Objects.Startup.RxLicenceInfo LicenceInfo;
        public LisansPageType LisansPageType;
        public LisansKontrol LisansKontrol;
        public LisansKontrolFunction()
        {
            bwoRegisterWorker = new BackgroundWorker();
            bwoRegisterWorker.DoWork += BwoRegisterWorkerOnDoWork;
            bwoRegisterWorker.WorkerReportsProgress = true;
            bwoRegisterWorker.RunWorkerCompleted += BwoRegisterWorkerOnRunWorkerCompleted;
        }

        private void BwoRegisterWorkerOnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // This runs after DoWork ends, including when an exception was caught there, so
            // LisansKontrol must be set before UserRegister is called, and the outcome is then
            // read from RegisterResponse.
            LisansKontrol.RxKullaniciKayitTamamlandi();
        }


        private void BwoRegisterWorkerOnDoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The response is created before the call so every catch block has an object to
                // write into; if the service call throws, this empty object is what remains.
                RegisterResponse = new RxAppRegisterResponse();
                // If either login or licence data is missing, no request is made, and the
                // completion step still runs with an empty response.
                if (LoginInfo != null && LicenceInfo != null)
                {
                    // A fresh unique name is generated on every run and sent along with the OS
                    // version and machine name.
                    RxUDID = RALSAREL.Common.Helpers.RxHelper.RxInvoke.GetUniqueName();
                    RegisterResponse = RxAppRestHelper.UserRegister(LoginInfo.LoginUser, LoginInfo.LoginPassword, LicenceInfo.LicenceKey, LicenceInfo.UserCount, RxUDID, Environment.OSVersion.VersionString, Environment.MachineName);
                }
            }
            catch (InternalServerErrorRestServiceException ex)
            {
                // Known service failures become the HTTP status name as the code, for example
                // "InternalServerError", plus the exception message.
                RegisterResponse.code = System.Net.HttpStatusCode.InternalServerError.ToString();
                RegisterResponse.message = ex.Message;
                log.Error(" starter LisansKontrolFunction [InternalServerErrorRestServiceException] ", ex);
            }
            catch (ServiceUnavailableRestServiceException ie)
            {
                RegisterResponse.code = System.Net.HttpStatusCode.ServiceUnavailable.ToString();
                RegisterResponse.message = ie.Message;
                log.Error(" starter LisansKontrolFunction [ServiceUnavailableRestServiceException] ", ie);
            }
            catch (GatewayTimeoutRestServiceException iEe)
            {
                RegisterResponse.code = System.Net.HttpStatusCode.GatewayTimeout.ToString();
                RegisterResponse.message = iEe.Message;
                log.Error(" starter LisansKontrolFunction [GatewayTimeoutRestServiceException] ", iEe);
            }
            catch (Exception iEx)
            {
                // Any other failure leaves the code unset and fills both message and the base
                // ErrorMessage.
                log.Error(" starter LisansKontrolFunction [BwoRegisterWorkerOnDoWork] ", iEx);
                RegisterResponse.message = iEx.Message;
                ((RestBaseResponse)RegisterResponse).ErrorMessage = iEx.Message;
            }
        }

        public void UserRegister()
        {
            // RunWorkerAsync throws while the worker is busy, so a call made during a running
            // registration is ignored.
            if (!bwoRegisterWorker.IsBusy)
            {
                bwoRegisterWorker.RunWorkerAsync();
            }
        }

        public string LisansNoAl()
        {
            string lisansNo = "";
            var r = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            // Single quotes in the machine name are doubled so it stays inside the literal. The
            // CASE sorts this machine's row first: with rows for PC-A and PC-B, running on PC-B
            // returns the PC-B key, and an unknown machine gets any one row.
            var checkQuery = @"SELECT licence_key FROM ralsarel_tbl_kullanici_lisans_bilgi ORDER BY case when pc_name='" + Environment.MachineName.Replace("'", "''") + @"' then 0 else 1 end limit 1;";
            var result = r.ExecuteReaderCommand(checkQuery, false);
            // If no row is found, the empty string is returned.
            if (result.HasValue)
            {
                lisansNo = result.FirstTable.Rows[0]["licence_key"].ToString();
            }
            return lisansNo;
        }

        /// <summary>
        /// Returns two entries in fixed order: the portal user name at index 0 and the portal
        /// password at index 1.
        /// </summary>
        public List<string> GirisBilgiAl()
        {
            List<string> girisBilgileri = new List<string>();
            girisBilgileri.Add(((RalsarelAyarlarKeyValue)EczaneAyarlari.Ayarlar).rx_portal_kullanici_adi);
            girisBilgileri.Add(((RalsarelAyarlarKeyValue)EczaneAyarlari.Ayarlar).rx_portal_sifre);
            return girisBilgileri;
        }
    }
}
