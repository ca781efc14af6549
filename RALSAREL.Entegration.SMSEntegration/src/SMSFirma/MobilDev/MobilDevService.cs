/*
 * Sends SMS through the MobilDev SOAP service. GetOriginator and GetQuota both call GetInfo with
 * the caller's username, channel code and password. SendSMS first fetches the originator that way
 * and builds one SMSInfo per number. It then refuses campaign messages when IYS filtering is off,
 * and otherwise sends everything in one SMSMultiSenders call.
 */
using RALSAREL.Common.Objects;
using RALSAREL.Entegration.SMSEntegration.MobilDevSmsService;
using System.ServiceModel;

namespace RALSAREL.Entegration.SMSEntegration.SMSFirma.MobilDev
{
    public class MobilDevService : ISmsServices
    {
        /// <summary>
        /// The generated client is built with no arguments, so its endpoint comes from WCF
        /// configuration; baseURL is not used.
        /// </summary>
        private readonly APISoapClient client = new APISoapClient();

        public string baseURL { get; set; }

        public object GetOriginator(SmsInformation smsInfo)
        {
            UserInfo info = client.GetInfo(smsInfo.username, smsInfo.channelCode, smsInfo.password);
            if (info.Originators?.Count > 0)
            {
                // Only the first listed originator is used; an empty or missing list yields an
                // empty string.
                return info.Originators[0];
            }
            else
            {
                return "";
            }
        }

        public SmsResponse GetQuota(SmsInformation smsInfo)
        {
            UserInfo info = client.GetInfo(smsInfo.username, smsInfo.channelCode, smsInfo.password);
            return new SmsResponse()
            {
                StatusText = $"{info?.Credit} tane SMS hakkınız kalmıştır."
            };
        }

        public SmsResponse SendSMS(SmsInformation smsInfo)
        {
            SMSInfo[] infos = new SMSInfo[smsInfo.numberList.Length];
            string originator = (string)GetOriginator(smsInfo);
            for (int i = 0; i < smsInfo.numberList.Length; i++)
            {
                SMSInfo info = new SMSInfo()
                {
                    GSMNo = smsInfo.numberList[i],
                    Message = ConvertMessage.Convert(smsInfo.messageList[i])
                };
                infos[i] = info;
            }
            // messageType "C" marks a campaign message. It must be non-null here. Without IYS
            // filtering it is refused with 999, after the originator lookup has already run.
            if (!smsInfo.iysFiltelenme && smsInfo.messageType.Equals("C"))
            {
                return new SmsResponse()
                {
                    StatusCode = 999,
                    StatusText = "IYS Filtrelemesi açmadan kampanya mesajı göndermeye çalıştınız." +
                    " Kampanyalı SMS gönderebilmek için lütfen teknik ekiple iletişime geçiniz."
                };
            }
            SMSResult result = client.SMSMultiSenders(
                smsInfo.username,
                smsInfo.channelCode,
                smsInfo.password,
                -1,
                originator,
                "",
                "",
                infos,
                0,
                smsInfo.messageType,
                smsInfo.recipientType);
            return new SmsResponse()
            {
                StatusCode = result.StatusCode,
                StatusText = result.StatusText
            };
        }
    }
}
