/*
 * Looks up the remaining SMS credit for the provider chosen in the stored settings and returns it
 * as an SMSResult, or null when the provider id is unknown. Providers registered in SmsFirmalari
 * are queried through an SmsContext that wraps their ISmsServices. The others go through a switch
 * to a private method that drives that provider's own client library or HTTP API. Each of those
 * methods reads its credentials from the same static settings, catches any exception, logs it and
 * returns code -1.
 */
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.Objects.Logs;
using System;
using MesajPaneli.Models;
using MesajPaneli.Business;
using MesajPaneli.Models.JsonPostModels;
using RALSAREL.Entegration.SMSEntegration.MobilparkWebService;
using SmsApiEkoMesaj;
using SmsApiEkoMesaj.Operations;
using RALSAREL.Entegration.SMSEntegration.JetSMSSender;

namespace RALSAREL.Entegration.SMSEntegration
{
    public class InformationSMS 
    {
        /// <summary>
        /// Logger named after the declaring class, shared by every provider method for its failure
        /// entries.
        /// </summary>
        private static readonly RalsarelLogger Log = RalsarelLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// kontor sorgulaması yapar
        /// </summary>
        /// <returns></returns>
        public static object SmsBilgiGetir()
        {
            // Only these three ids take the strategy path, so FromValue below always finds a
            // match. The SmsResponse is copied into an SMSResult so both paths return the same
            // type.
            var smsfirmid = RALSAREL.Common.StaticData.Ayarlar.EczaneAyarlari.Ayarlar.sms_firma;
            if (smsfirmid == SmsFirmalari.JetSMS.Id ||
                smsfirmid == SmsFirmalari.NetGsm.Id ||
                smsfirmid == SmsFirmalari.MobilDevSms.Id)
            {
                SmsContext context = new SmsContext(Enumeration.FromValue<SmsFirmalari>(smsfirmid).smsFirma);
                SmsInformation information = new SmsInformation()
                {
                    username = RALSAREL.Common.StaticData.Ayarlar.EczaneAyarlari.Ayarlar.sms_kullanici_adi,
                    password = RALSAREL.Common.StaticData.Ayarlar.EczaneAyarlari.Ayarlar.sms_sifre,
                    channelCode= RALSAREL.Common.StaticData.Ayarlar.EczaneAyarlari.Ayarlar.sms_kanal_kodu
                };
                SmsResponse response = context.GetQuota(information);
                return new SMSResult()
                {
                    StatusText = response.StatusText,
                    StatusCode = response.StatusCode
                };
            }
            // The remaining providers are dispatched by their SmsServices value, and each method
            // below builds its SMSResult itself.
            switch (RALSAREL.Common.StaticData.Ayarlar.EczaneAyarlari.Ayarlar.sms_firma)
            {
                case (int)SmsServices.MobilParkSms:
                    return SMSBilgiMobilPark();
                case (int)SmsServices.MobilBilisim:
                    return SmsBilgiMobilBilisim();
                case (int)SmsServices.EkoMesaj:
                    return SMSBilgiEkoMesaj();
                case (int)SmsServices.SMSVitrin:
                    return SMSBilgiSMSVitrin();
                case (int)SmsServices.TurkHost:
                    return SMSBilgiTurkHost();
            }

            // An id outside the known set reaches this line, so callers must handle a null result.
            return null;
        }

        #region MobilBilişim

        /// <summary>
        /// MobilBilisim kullanıcı bilgilerini sorgular.
        /// </summary>
        private static object SmsBilgiMobilBilisim()
        {
            // Starts empty and is filled on every path, so this method never returns null.
            SMSResult result = new SMSResult();
            try
            {
                // The balance endpoint is the MobilisimSmsApi setting's service, or the provider's own.
                SmsApi.Messenger messenger = new SmsApi.Messenger(RALSAREL.Common.StaticData.Ayarlar.EczaneAyarlari.Ayarlar.sms_kullanici_adi, RALSAREL.Common.StaticData.Ayarlar.EczaneAyarlari.Ayarlar.sms_sifre, (System.Configuration.ConfigurationManager.AppSettings["MobilisimSmsApi"] ?? SmsApi.Messenger.DefaultUrl) + "GetBalance");
                SmsApi.Types.Header header = new SmsApi.Types.Header();

                header.From = RALSAREL.Common.StaticData.Ayarlar.EczaneAyarlari.Ayarlar.sms_kanal_kodu;
                header.ValidityPeriod = 1440;

                var ConnectionSucceeded = true;
                var response = messenger.GetBalance();
                // Only status code 200 counts as success. Otherwise StatusText is the string form
                // of the flag, "False".
                ConnectionSucceeded &= (response.Response.Status.Code == 200);

                if (!ConnectionSucceeded)
                {
                    result.StatusCode = -1;
                    result.StatusText = ConnectionSucceeded.ToString();
                }
                else
                {
                    result.StatusCode = 0;
                    result.StatusText = response.Response.Balance.Main.ToString() + " tane SMS hakkınız kalmıştır. ";
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a missing Response or Balance object, is logged with
                // the method name, and its message is returned with code -1.
                Log.Error($"[{System.Reflection.MethodBase.GetCurrentMethod()}] sms sorgulama hatası", ex);
                result.StatusCode = -1;
                result.StatusText = ex.Message;
            }

            return result;
        }

        #endregion

        #region MobilPark

        /// <summary>
        /// MobilPark kullanıcı bilgilerini sorgular.
        /// </summary>
        private static object SMSBilgiMobilPark()
        {
            string smsKullaniciAdi = RALSAREL.Common.StaticData.Ayarlar.EczaneAyarlari.Ayarlar.sms_kullanici_adi;
            string smsKanalKodu = RALSAREL.Common.StaticData.Ayarlar.EczaneAyarlari.Ayarlar.sms_kanal_kodu;
            string smsSifre = RALSAREL.Common.StaticData.Ayarlar.EczaneAyarlari.Ayarlar.sms_sifre;
            SMSResult result = new SMSResult();
            try
            {
                MobilParkClient webservis = new MobilParkClient();
                // The login is the channel code and user name joined by a hyphen; channel "ABC"
                // and user "user1" give "ABC-user1". The returned session id authorises the
                // account-info call.
                Guid SessionId = webservis.OpenSession(smsKanalKodu + "-" + smsKullaniciAdi, smsSifre);
                webservis.GetAccountInfo(SessionId);
                AccountInfoCollection response = webservis.GetAccountInfo(SessionId);
                result.StatusCode = 0;
                // A profile containing "Faturali" has no credit count to show, so a fixed message
                // is returned; otherwise the "credit" entry is reported. A missing key throws and
                // lands in the catch.
                if (response["profile"].ToString().Contains("Faturali"))
                {
                    result.StatusText = "Faturali tarife kullanmaktasınız.";
                }
                else
                {
                    result.StatusText = response["credit"].ToString() + " tane krediniz kalmıştır.";
                }
            }
            catch (Exception ex)
            {
                Log.Error($"[{System.Reflection.MethodBase.GetCurrentMethod()}] sms sorgulama hatası", ex);
                result.StatusCode = -1;
                result.StatusText = ex.Message;
            }

            return result;
        }
        #endregion

        #region EkoMesaj
        private static object SMSBilgiEkoMesaj()
        {
            SMSResult result = new SMSResult();
            try
            {
                SmsApiEkoMesaj.Messenger messenger = new SmsApiEkoMesaj.Messenger(RALSAREL.Common.StaticData.Ayarlar.EczaneAyarlari.Ayarlar.sms_kullanici_adi, RALSAREL.Common.StaticData.Ayarlar.EczaneAyarlari.Ayarlar.sms_sifre);
                var header = new SmsApiEkoMesaj.Types.Header();

                header.From = RALSAREL.Common.StaticData.Ayarlar.EczaneAyarlari.Ayarlar.sms_kanal_kodu;
                header.ValidityPeriod = 1440;

                var ConnectionSucceeded = true;
                SmsApiEkoMesaj.Operations.GetBalanceResponse response = messenger.GetBalance();
                // Unlike the MobilBilisim check, only status code -1 counts as failure; any other
                // code is reported as success with the main balance.
                if (response.Response.Status.Code == -1)
                {
                    result.StatusCode = -1;
                    result.StatusText = ConnectionSucceeded.ToString();
                }
                else
                {
                    result.StatusCode = 0;
                    result.StatusText = response.Response.Balance.Main.ToString() + " tane SMS hakkınız kalmıştır.";
                }

            }
            catch (Exception ex)
            {
                Log.Error($"[{System.Reflection.MethodBase.GetCurrentMethod()}] sms sorgulama hatası", ex);
                result.StatusCode = -1;
                result.StatusText = ex.Message;
            }

            return result;
        }
        #endregion

        private static object SMSBilgiSMSVitrin()
        {
            SMSResult result = new SMSResult();
            try
            {
                MesajPaneli.Business.smsData _smsBusiness = new smsData()
                {
                    user = new MesajPaneli.Models.JsonPostModels.UserInfo(RALSAREL.Common.StaticData.Ayarlar.EczaneAyarlari.Ayarlar.sms_kullanici_adi,
                        RALSAREL.Common.StaticData.Ayarlar.EczaneAyarlari.Ayarlar.sms_sifre)
                };
                // Posts the stored credentials to the "login/" endpoint under the
                // MesajPaneliSmsApi setting, or the built-in default base URL, and reads the
                // credit from the returned user data.
                ReturnValue _returnValue =
                    _smsBusiness.DoPost((System.Configuration.ConfigurationManager.AppSettings["MesajPaneliSmsApi"] ?? "https://api.mesajpaneli.com/json_api/") + "login/", true, true);
                // When status is false, the provider's error text is passed back to the caller.
                if (_returnValue.status)
                {
                    result.StatusCode = 0;
                    result.StatusText = _returnValue.userData.orjinli.ToString() + " krediniz kalmıştır.";
                }
                else
                {
                    result.StatusCode = -1;
                    result.StatusText = _returnValue.error;
                }
            }
            catch (Exception ex)
            {
                // Unlike the other providers, the exception text is not shown here; a fixed
                // support message is returned instead.
                Log.Error($"[{System.Reflection.MethodBase.GetCurrentMethod()}] sms sorgulama hatası", ex);
                result.StatusCode = -1;
                result.StatusText = "Sms detaylarını getirme sırasında hata oluştu.Lütfen teknik desteğe iletiniz.";
            }

            return result;
        }

        private static object SMSBilgiTurkHost()
        {
            SMSResult result = new SMSResult();
            try
            {
                // The endpoint already carries its query string, so every parameter below is
                // appended with a leading '&'. Values are concatenated without URL encoding.
                string smsApiLink = System.Configuration.ConfigurationManager.AppSettings["TurkHostSmsApi"] ?? "https://smsportal.turkhost.net.tr/index.php/?app=ws";
                string userName = "&u=" + RALSAREL.Common.StaticData.Ayarlar.EczaneAyarlari.Ayarlar.sms_kullanici_adi;
                string password = "&p=" + RALSAREL.Common.StaticData.Ayarlar.EczaneAyarlari.Ayarlar.sms_sifre;
                string token = "";
                using (System.Net.WebClient client = new System.Net.WebClient())
                {
                    // The first request trades the user name and password for a token, for example
                    // base + "&u=user1&p=pass&op=get_token". The JSON "token" field is read
                    // dynamically.
                    dynamic TokenGetir = RALSAREL.Common.Helpers.JsonHelper.DeserializeObject(client.DownloadString(smsApiLink + userName + password + "&op=get_token"));
                    token = TokenGetir.token;
                }
                string tokenParameter = "&h=" + token;
                string op = "&op=cr";
                string Kredi = "";
                using (System.Net.WebClient client = new System.Net.WebClient())
                {
                    // The second request asks for credit (op=cr), sending the user name and token
                    // instead of the password, and reads the JSON "credit" field.
                    dynamic KrediGetir = RALSAREL.Common.Helpers.JsonHelper.DeserializeObject(client.DownloadString(smsApiLink + userName + tokenParameter + op));
                    Kredi = KrediGetir.credit;
                }
                // An empty or missing credit is reported as an error with code -1.
                if (!string.IsNullOrEmpty(Kredi))
                {
                    // Success here uses code 200, whereas the other provider methods use 0.
                    result.StatusCode = 200;
                    result.StatusText = Kredi + " krediniz kalmıştır.";
                }
                else
                {
                    result.StatusCode = -1;
                    result.StatusText = "";
                }
            }
            catch (Exception ex)
            {
                // Errors return code -1 with an empty text, so no detail reaches the caller and
                // only the log keeps the exception.
                Log.Error($"[{System.Reflection.MethodBase.GetCurrentMethod()}] sms sorgulama hatası", ex);
                result.StatusCode = -1;
                result.StatusText = "";
            }

            return result;
        }
    }
}
