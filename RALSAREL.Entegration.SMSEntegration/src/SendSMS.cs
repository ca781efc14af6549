/*
 * Sends SMS messages through whichever gateway the integer `sms_firma` in `EczaneAyarlari.Ayarlar`
 * selects, and fetches date-range delivery reports for two gateways. `SendSms` is the entry point
 * for sending: for three settings values it fills an `SmsInformation` from the static settings and
 * hands it to an `SmsContext` strategy. For the other values it strips spaces from the numbers,
 * resets the shared static list of unsent numbers, and switches to one private or public sender
 * per gateway. Two of those senders add failing numbers to that list and then raise
 * `MesajGonderimiTamamlandi` with the list as sender. Every sender reads its credentials from the
 * same static settings object and wraps its outcome in `JetSMSSender.SMSResult`, or returns null.
 */
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Common.StaticData.Ayarlar;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using JsonHelper = RALSAREL.Common.Helpers.JsonHelper;

namespace RALSAREL.Entegration.SMSEntegration
{
    public class SendSMS
    {
        /// <summary>
        /// The logger is keyed on the type that declares this static initialiser, found through
        /// reflection. Only the panel-based sender's catch block writes to it.
        /// </summary>
        private static readonly RalsarelLogger Log = RalsarelLogger.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Holds the numbers whose send failed. `SendSms` replaces it on each dispatch, so
        /// overlapping calls share whichever list was created last.
        /// </summary>
        private static List<string> gonderilemeyenMesajlar;

        /// <summary>
        /// Raised with the unsent-number list as sender and null event args, so subscribers must
        /// cast sender to `List&lt;string&gt;` to read it.
        /// </summary>
        public static event EventHandler MesajGonderimiTamamlandi; 

        /// <summary>
        /// Replaces only the plain space character. Tabs, dashes and brackets stay in the number.
        /// </summary>
        private static string RemoveSpaces(string numara)
        {
            return numara.Replace(" ", "");
        }

        /// <summary>
        /// `numaraList` and `mesajList` are parallel arrays, where message i goes to number i. The
        /// result is an `SMSResult` boxed as object, or null when no branch handles the configured
        /// gateway.
        /// </summary>
        public static object SendSms(string[] numaraList, string[] mesajList, string messageType = "", string recipientType = "")
        {
            // On this strategy path the numbers keep their spaces and the unsent-number list is
            // not reset.
            if (EczaneAyarlari.Ayarlar.sms_firma == SmsFirmalari.JetSMS.Id || EczaneAyarlari.Ayarlar.sms_firma == SmsFirmalari.NetGsm.Id || EczaneAyarlari.Ayarlar.sms_firma == SmsFirmalari.MobilDevSms.Id)
            {
                // `FromValue` maps the stored integer back to its `SmsFirmalari` instance, and
                // that instance's `smsFirma` selects the implementation `SmsContext` uses.
                SmsContext smsContext = new SmsContext(Enumeration.FromValue<SmsFirmalari>(EczaneAyarlari.Ayarlar.sms_firma).smsFirma);
                SmsInformation smsInformation = new SmsInformation()
                {
                    username = EczaneAyarlari.Ayarlar.sms_kullanici_adi,
                    password = EczaneAyarlari.Ayarlar.sms_sifre,
                    channelCode = EczaneAyarlari.Ayarlar.sms_kanal_kodu,
                    messageList = mesajList,
                    messageType = messageType,
                    numberList = numaraList,
                    recipientType = recipientType,
                    brandCode = EczaneAyarlari.Ayarlar.sms_firma_kodu,
                    iysCode = EczaneAyarlari.Ayarlar.sms_iys_kodu,
                    iysFiltelenme = EczaneAyarlari.Ayarlar.sms_iys_filtresi_uygulamasi
                };
                SmsResponse smsResponse = smsContext.SendSMS(smsInformation);
                // Copies only the status text and code, so callers get the same result type as
                // from the other branches.
                return new JetSMSSender.SMSResult
                {
                    StatusText = smsResponse.StatusText,
                    StatusCode = smsResponse.StatusCode
                };
            }

            // Writes back into the caller's array, so the caller sees the change: "0532 111 22 33"
            // becomes "05321112233".
            for (int i = 0; i < numaraList.Length; i++)
            {
                numaraList[i] = numaraList[i].Replace(" ", "");
            }
            // Must run before the switch, because two of the senders call Add on this list.
            gonderilemeyenMesajlar = new List<string>();

            // The stored integer is compared with `SmsServices` enum values cast to int.
            switch (EczaneAyarlari.Ayarlar.sms_firma)
            {
                case (int)SmsServices.MobilParkSms:
                    return SendMobilParkSms(numaraList, mesajList);   // 10 => MOBILPARK
                case (int)SmsServices.MobilBilisim:
                    return SendMobilBilisimSms(numaraList, mesajList); // 50 => MOBILIS
                case (int)SmsServices.EkoMesaj:
                    return EkoMesajSms(numaraList, mesajList); // 60 => EKOMESAJ
                case (int)SmsServices.SMSVitrin:
                    return SendSMSVitrin(numaraList, mesajList); // 70 => SMSVITRIN
                case (int)SmsServices.TurkHost:
                    return SendTurkHost(numaraList, mesajList); // 80 => TURKHOST
                default:
                    // Callers of `SendSms` must handle this null.
                    return null;
            }
        }

        /// <summary>
        /// Works in two HTTP steps: fetch a token with the user name and password, then send one
        /// GET request per number carrying the token. The result is null when the token is empty or
        /// any exception occurs.
        /// </summary>
        private static object SendTurkHost(string[] numaraList, string[] mesajList)
        {
            JetSMSSender.SMSResult result = new JetSMSSender.SMSResult();
            try
            {
                // The base URL comes from the app setting, with a built-in fallback. Each later
                // part starts with "&" and is appended as a query parameter.
                string TurkHostLink = System.Configuration.ConfigurationManager.AppSettings["TurkHostSmsApi"] ?? "https://smsportal.turkhost.net.tr/index.php/?app=ws";
                string TurkHostUserName = "&u=" + EczaneAyarlari.Ayarlar.sms_kullanici_adi;
                string TurkHostPassword = "&p=" + EczaneAyarlari.Ayarlar.sms_sifre;
                string TurkHostToken = "";

                using (var client = new System.Net.WebClient())
                {
                    // The first client is disposed once the token is read, and each send below
                    // opens its own client.
                    dynamic tokenGetJsonString = JsonHelper.DeserializeObject(client.DownloadString(TurkHostLink + TurkHostUserName + TurkHostPassword + "&op=get_token"));
                    TurkHostToken=tokenGetJsonString.token;                   
                }

                // When the token is null or empty, nothing is sent and the method returns null.
                if (!string.IsNullOrEmpty(TurkHostToken))
                {
                    for (int i = 0; i < numaraList.Length; i++)
                    {
                        // The send requests carry the user name and this token, but not the
                        // password.
                        string TurkHostUserCode = "&h=" + TurkHostToken;
                        string TurkHostOpType = "&op=pv";
                        string TurkHostPhoneType = "&to=";
                        string TurkHostMessageType = "&msg=";
                        string Tel = "";


                        numaraList[i].Trim();
                        // A 12-digit number such as "905321112233" loses leading 9s and then
                        // leading 0s, giving "5321112233". A 10-digit number is used as is; any
                        // other length leaves Tel empty.
                        if (numaraList[i].Count() == 10)
                        {
                            Tel = numaraList[i];
                        }
                        if (numaraList[i].Count() == 12)
                        {
                            Tel = numaraList[i].TrimStart('9').TrimStart('0');
                        }
                        if (numaraList[i].Count() == 11)
                        {
                            // An 11-digit number such as "05321112233" loses its leading 0s and
                            // becomes "5321112233".
                            Tel = numaraList[i].TrimStart('0');
                        }
                        // Both branches append the normalised number in the same way, without URL
                        // escaping.
                        if (numaraList.Length == 1)
                        {
                            TurkHostPhoneType = TurkHostPhoneType + "" + Tel + "";
                        }
                        else
                        {
                            TurkHostPhoneType = TurkHostPhoneType + "" + Tel + "";
                        }

                        if (mesajList.Length == 1)
                        {
                            // A single message is shared by every number.
                            TurkHostMessageType = TurkHostMessageType + "" + Uri.EscapeDataString(mesajList[0] ?? "") + "";
                        }
                        else
                        {
                            // Otherwise message i goes to number i. A shorter `mesajList` throws
                            // `IndexOutOfRangeException`, which the catch turns into a null
                            // result. A null message is escaped as an empty string.
                            TurkHostMessageType = TurkHostMessageType + "" + Uri.EscapeDataString(mesajList[i] ?? "") + "";
                        }


                        // Parameter order: base, `&u=`, `&h=`, `&op=pv`, `&to=`, `&msg=`.
                        string turkHostFinalLink = TurkHostLink + TurkHostUserName + TurkHostUserCode + TurkHostOpType + TurkHostPhoneType + TurkHostMessageType;

                        string istekSonucu = "";
                        using (var client = new System.Net.WebClient())
                        {
                            dynamic JsonData = JsonHelper.DeserializeObject(client.DownloadString(turkHostFinalLink));
                            istekSonucu = JsonData.status;
                        }



                        // Overwritten on every pass, so only the last number's status is returned.
                        result.StatusText = istekSonucu;
                    }
                }
                else
                {
                    result = null;
                }

            }
            catch (Exception ex)
            {

                // An exception at any point, even after some messages went out, discards the
                // collected status and returns null.
                result = null;
            }


            return result;
        }

        /// <summary>
        /// Logs in to the panel client, picks a sender title, collects every number and message
        /// pair into one batch and posts it once. Result fields are set only on failure.
        /// </summary>
        private static object SendSMSVitrin(string[] numaraList, string[] mesajList)
        {
            JetSMSSender.SMSResult result = new JetSMSSender.SMSResult();
           
            
            try
            {
                MesajPaneli.Business.smsData msgPnl = new MesajPaneli.Business.smsData();
                msgPnl.user = new MesajPaneli.Models.JsonPostModels.UserInfo(
                           EczaneAyarlari.Ayarlar.sms_kullanici_adi,
                           EczaneAyarlari.Ayarlar.sms_sifre);
                // Logs in by posting to the base URL plus "login/". The response's
                // `userData.basliklar` lists the sender titles available.
                MesajPaneli.Models.ReturnValue response = msgPnl.DoPost((System.Configuration.ConfigurationManager.AppSettings["MesajPaneliSmsApi"] ?? "https://api.mesajpaneli.com/json_api/") + "login/", true, true);
                // Only null falls back to the first title from the login. An empty
                // `sms_kanal_kodu` is used as it is.
                msgPnl.msgBaslik = EczaneAyarlari.Ayarlar.sms_kanal_kodu == null ? response.userData.basliklar[0] : EczaneAyarlari.Ayarlar.sms_kanal_kodu;
                for (int i = 0; i < numaraList.Length; i++)
                {
                    string Tel = "";
                    
                    numaraList[i].Trim();
                    // Same normalisation as TurkHost: 12 or 11 digits become the 10-digit form,
                    // 10 digits are used as they are, any other length sends an empty number.
                    if (numaraList[i].Count() == 10)
                    {
                        Tel = numaraList[i];
                    }
                    if (numaraList[i].Count() == 12)
                    {
                        Tel = numaraList[i].TrimStart('9').TrimStart('0');
                    }
                    if (numaraList[i].Count() == 11)
                    {
                        Tel = numaraList[i].TrimStart('0');
                    }
                    // Indexes `mesajList[i]` for every number, so this path needs one message per
                    // number. A single shared message is not reused here.
                    msgPnl.msgData.Add(new MesajPaneli.Models.JsonPostModels.msgdata(Tel, mesajList[i]));
                }
                msgPnl.tr = true;
                // The batch is posted to the base URL itself, not to the login path.
                MesajPaneli.Models.ReturnValue message = msgPnl.DoPost(System.Configuration.ConfigurationManager.AppSettings["MesajPaneliSmsApi"] ?? "https://api.mesajpaneli.com/json_api/", true, true);
                // On a false status the panel's error text is returned. On success the result is
                // left as it was constructed.
                if (!message.status)
                {
                    result.StatusCode = -1; 
                    result.StatusText = message.error;
                }
            }
            catch (Exception e)
            {
                result.StatusCode = -1;
                // The user sees this fixed text, while the exception goes to the log.
                result.StatusText = "Sms gönderim sırasında hata oluştu.Lütfen teknik desteğe iletiniz.";
                Log.Error("Sms gönderim sırasında hata oluştu.", e);
            }

           
            return result;
        }

        /// <summary>
        /// Submits each number separately with a shared header, collects failures in the unsent
        /// list, and raises the completion event when the loop finishes.
        /// </summary>
        private static object EkoMesajSms(string[] numaraList, string[] mesajList)
        {
            JetSMSSender.SMSResult result = new JetSMSSender.SMSResult();
            try
            {
                var msg = new SmsApiEkoMesaj.Messenger(
                    EczaneAyarlari.Ayarlar.sms_kullanici_adi,
                    EczaneAyarlari.Ayarlar.sms_sifre);

                // `ValidityPeriod` is 60 * 24 = 1440.
                var header = new SmsApiEkoMesaj.Types.Header
                {
                    From = EczaneAyarlari.Ayarlar.sms_kanal_kodu,
                    ValidityPeriod = 60 * 24
                };
                // Starts true and is ANDed after each submit, so one failed number makes the whole
                // result fail.
                bool success = true;
                for (int i = 0; i < numaraList.Length; i++)
                {
                    var response = msg.Submit(mesajList[i], new List<string> { numaraList[i] }, header);
                    // A null response, a missing status, or any code other than 200 counts as a
                    // failure. It uses the same test as the flag below, so the list and the flag
                    // agree.
                    if (response == null || response.Response?.Status?.Code != 200)
                    {
                        gonderilemeyenMesajlar.Add(numaraList[i]);
                    }

                    success &= response != null && response.Response?.Status?.Code == 200;
                }

                if (!success)
                {
                    result.StatusCode = -1;
                    // `bool.ToString` gives "False" here, and that is the text returned.
                    result.StatusText = success.ToString();
                }
                else
                {
                    result.StatusCode = 0;
                    result.StatusText = "SMS(ler) gönderilmiştir.";
                }
                // Reached only when the loop ends without throwing. After an exception the event
                // is not raised, but the list keeps the numbers added so far.
                MesajGonderimiTamamlandi?.Invoke(gonderilemeyenMesajlar, null);
            }
            catch (Exception e)
            {
                result.StatusCode = -1;
                result.StatusText = e.Message;
            }

            return result;
        }

        #region Mobildev

        /// <summary>
        /// The dates are formatted as "yyyy-MM-dd", so their time parts are dropped. `GetInfo`'s
        /// result is discarded, and the raw `DateReport` result is returned.
        /// </summary>
        public static object MobilDevGetSmsList(DateTime startDate, DateTime endDate)
        {
            string userName = EczaneAyarlari.Ayarlar.sms_kullanici_adi;
            string channelCode = EczaneAyarlari.Ayarlar.sms_kanal_kodu;
            string password = EczaneAyarlari.Ayarlar.sms_sifre;
            MobilDevSmsService.APISoapClient service = new RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.APISoapClient();
            service.GetInfo(userName, channelCode, password);
            return service.DateReport(userName, channelCode, password, startDate.ToString("yyyy-MM-dd"), endDate.ToString("yyyy-MM-dd"));
        }

        #endregion

        #region JetSms

        /// <summary>
        /// First runs the XML helper's date report over the same range, then returns the SOAP
        /// client's `DateReport` for that range.
        /// </summary>
        public static object JetSmsGetList(DateTime startDate, DateTime endDate)
        {
            string userName = EczaneAyarlari.Ayarlar.sms_kullanici_adi;
            string channelCode = EczaneAyarlari.Ayarlar.sms_kanal_kodu;
            string password = EczaneAyarlari.Ayarlar.sms_sifre;
            BioteknoSmsXmlHelper.biz.biotekno.sms.xml.helper.SmsReportByDate reporter = new BioteknoSmsXmlHelper.biz.biotekno.sms.xml.helper.SmsReportByDate(userName,password,
                startDate.ToString("yyyy-MM-dd"), endDate.ToString("yyyy-MM-dd"),"6");
            reporter.doReporting();

            JetSMSSender.APISoapClient service = new JetSMSSender.APISoapClient();
            service.GetInfo(userName, channelCode, password);
            return service.DateReport(userName, channelCode, password, startDate.ToString("yyyy-MM-dd"),
                endDate.ToString("yyyy-MM-dd"));
            
        }

        #endregion

        /// <summary>
        /// Mobil bilisim SMS
        /// </summary>
        /// <param name="numaraList"></param>
        /// <param name="mesajList"></param>
        /// <returns></returns>
        public static object SendMobilBilisimSms(string[] numaraList, string[] mesajList)
        {
            JetSMSSender.SMSResult result = new JetSMSSender.SMSResult();
            try
            {
                // The endpoint comes from the app setting when present, and from the library's
                // `DefaultUrl` otherwise.
                var msg = new SmsApi.Messenger(
                    EczaneAyarlari.Ayarlar.sms_kullanici_adi,
                    EczaneAyarlari.Ayarlar.sms_sifre,
                    System.Configuration.ConfigurationManager.AppSettings["MobilisimSmsApi"] ?? SmsApi.Messenger.DefaultUrl);

                var header = new SmsApi.Types.Header
                {
                    From = EczaneAyarlari.Ayarlar.sms_kanal_kodu,
                    ValidityPeriod = 60 * 24
                };
                bool success = true;
                // Follows the same per-number submit, failure list and success flag rules as the
                // sender above. The list it adds to is the one `SendSms` creates.
                for (int i = 0; i < numaraList.Length; i++)
                {
                    var response = msg.Submit(mesajList[i], new List<string> { numaraList[i] }, header);
                    if (response == null || response.Response?.Status?.Code != 200)
                    {
                        gonderilemeyenMesajlar.Add(numaraList[i]);
                    }

                    success &= response != null && response.Response?.Status?.Code == 200;
                }

                if (!success)
                {
                    result.StatusCode = -1;
                    result.StatusText = success.ToString();
                }
                else
                {
                    result.StatusCode = 0;
                    result.StatusText = "SMS(ler) gönderilmiştir.";
                }
                MesajGonderimiTamamlandi?.Invoke(gonderilemeyenMesajlar, null);
            }
            catch (Exception e)
            {
                result.StatusCode = -1;
                result.StatusText = e.Message;
            }

            return result;
        }

        /// <summary>
        /// Opens a session, reads the account info, builds one message per number, and sends them
        /// all in a single call.
        /// </summary>
        public static JetSMSSender.SMSResult SendMobilParkSms(string[] numaraList, string[] mesajList)
        {
            string userName = EczaneAyarlari.Ayarlar.sms_kullanici_adi;
            string channelCode = EczaneAyarlari.Ayarlar.sms_kanal_kodu;
            string password = EczaneAyarlari.Ayarlar.sms_sifre;
            JetSMSSender.SMSResult result = new JetSMSSender.SMSResult();
            try
            {
                var server = new MobilparkWebService.MobilParkClient();
                // The login name joins channel code and user name with a dash: channel "ABC" and
                // user "u1" give "ABC-u1".
                Guid sessionID = server.OpenSession(channelCode + "-" + userName, password);
                var accountInfo = server.GetAccountInfo(sessionID);
                MobilparkWebService.ProcessMessage[] msgArray = new MobilparkWebService.ProcessMessage[numaraList.Length];
                for (int i = 0; i < numaraList.Length; i++)
                {
                    // `SenderId` is the last comma-separated entry of the account's "originators"
                    // value, so "A,B" gives "B". It is recomputed for every message.
                    msgArray[i] = new MobilparkWebService.ProcessMessage
                    {
                        SenderId =
                            accountInfo["originators"].Split(',')
                                .ToList()
                                .LastOrDefault(),
                        Subject = "RxRalsarel",
                        RecipientFromNumber = new[] { numaraList[i] },
                        Content = ConvertMessage.Convert(mesajList[i]),
                        MessageType = MobilparkWebService.EProcessMessageType.SMS
                    };
                }

                // Success is reported whenever this call returns without throwing. No per-message
                // outcome is checked.
                server.ProcessSendMessage(sessionID, msgArray);
                result.StatusCode = 0;
                result.StatusText = "SMS(ler) gönderilmiştir.";
            }
            catch (Exception e)
            {
                result.StatusCode = -1;
                result.StatusText = e.Message;
            }


            return result;
        }
    }

    /// <summary>
    /// A plain property bag with no behaviour. `Durum` is free text, not an enum.
    /// </summary>
    public class SmsRapor
    {
        public string HastaAdi { get; set; }
        public int HastaId { get; set; }
        public string TimerId { get; set; }
        public string Tel { get; set; }
        public string Message { get; set; }
        public DateTime Tarih { get; set; }

        public string Durum { get; set; }
    }
}
