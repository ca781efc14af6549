/*
 * Sends SMS and reads the package quota through a SOAP client, turning each reply into an
 * SmsResponse. StatusCode is 0 on success, -1 when the reply is a listed error code, and 999 when
 * a campaign message is refused before sending. A send makes two remote calls in order: it fetches
 * the sender names, then uses the last one as the originator. The base URL and the originator
 * lookup throw NotSupportedException.
 */
using RALSAREL.Entegration.SMSEntegration.NetGSMWebService;
using System;

namespace RALSAREL.Entegration.SMSEntegration.SMSFirma.NetGsm
{
    public class NetGsmService : ISmsServices
    {
        /// <summary>
        /// Each service object creates one client and reuses it for all of its calls.
        /// </summary>
        private readonly smsnn smsClient = new smsnnClient();
        private const string NETGSM_API_KEY = "YOUR_NETGSM_API_KEY";

        public string baseURL { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }

        public object GetOriginator(SmsInformation smsInfo)
        {
            throw new NotSupportedException();
        }
        public SmsResponse GetQuota(SmsInformation smsInfo)
        {
            paketkampanyaRequest input = new paketkampanyaRequest()
            {
                username = smsInfo.username,
                password = smsInfo.password,
            };
            var result = smsClient.paketkampanya(input);
            // The package reply is pipe-separated and only its first two fields are shown; for
            // example, "a|b|c" becomes "a b". A reply without a pipe, such as an error code, is
            // shown as it stands, and an error code gives -1 as on sending.
            var parseResult = result.@return.Split('|');
            SmsResponse response = new SmsResponse()
            {
                StatusCode = NetGsmHataKontrol.HataliSonucMu(result.@return) ? -1 : 0,
                StatusText = parseResult.Length > 1 ? $"{parseResult[0]} {parseResult[1]}" : result.@return
            };
            return response;
        }
        public SmsResponse SendSMS(SmsInformation smsInfo)
        {
            // The sender names come back as one string joined by "<BR>", and the last piece
            // becomes the originator: a reply of "A<BR>B" sends as "B".
            gondericiadlariRequest adlarIstegi = new gondericiadlariRequest(smsInfo.username, password: smsInfo.password);
            var hamResponse = smsClient.gondericiadlari(adlarIstegi);
            var response = hamResponse.@return.ToString().Split(new string[] { "<BR>" }, StringSplitOptions.None);
            SmsResponse smsResponse = new SmsResponse();
            int msgType = 0;
            // A non-empty messageType takes precedence and skips the İYS check. When it is empty,
            // recipientType is used and sending requires iysFiltelenme. Either value must parse as
            // an integer, or int.Parse throws.
            if (!String.IsNullOrEmpty(smsInfo.messageType))
            {
                msgType = int.Parse(smsInfo.messageType); //artık sadece bu atılıyor
            }
            else
            {
                msgType = int.Parse(smsInfo.recipientType);
                if (!smsInfo.iysFiltelenme)
                {
                    // Returns before the send request is built, so no message goes out.
                    smsResponse.StatusCode = 999;
                    smsResponse.StatusText = "IYS Filtrelemesi açmadan kampanya mesajı göndermeye çalıştınız. Kampanyalı SMS gönderebilmek için lütfen teknik ekiple iletişime geçiniz.";
                    return smsResponse;
                }
            }
            // The country is fixed to "TR", and the three fields after it are sent as empty
            // strings.
            smsGonderNNV3Request sendRequest = new smsGonderNNV3Request(
                smsInfo.username, //KULLANICI ADI
                smsInfo.password, //KULLANICI ŞİFRESİ
                response[response.Length - 1], //GÖNDERİCİ ADI
                smsInfo.messageList, //MESAJLAR
                smsInfo.numberList, //NUMARALAR
                "TR", "", "", "",
                msgType,
                NETGSM_API_KEY); //ABONELİK ANAHTARI
            var responseResult = smsClient.smsGonderNNV3(sendRequest)?.@return;
            // The match is exact, so "30" counts as an error but "30 " or any other text counts as
            // success.
            var isError = NetGsmHataKontrol.HataliSonucMu(responseResult);
            if (isError == true)
            {
                smsResponse.StatusCode = -1;
                smsResponse.StatusText = responseResult.ToString();
            }
            else
            {
                smsResponse.StatusCode = 0;
                smsResponse.StatusText = "SMS(ler) gönderilmiştir.";
            }
            return smsResponse;
        }
    }
}
