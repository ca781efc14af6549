/*
 * Sends SMS through the JetSms REST API. SendSMS pairs each number with its message and refuses
 * campaign sends when IYS filtering is off. It adds the IYS fields only when filtering is on, then
 * posts the request and copies the returned code and text into an SmsResponse. Quota and
 * originator lookups are not wired to the API.
 */
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Common.Helpers;
using RALSAREL.Entegration.SMSEntegration.SMSFirma.JetSms.JETSMSTypes;
namespace RALSAREL.Entegration.SMSEntegration.SMSFirma.JetSms
{
    public class JetSmsService : ISmsServices
    {
        /// <summary>
        /// Read per instance from the JetSmsApi app setting, falling back to the default JetSms API
        /// root.
        /// </summary>
        public string baseURL { get; set; } = System.Configuration.ConfigurationManager.AppSettings["JetSmsApi"] ?? "https://ws.jetsms.com.tr/api/";
        public SmsResponse SendSMS(SmsInformation smsInfo)
        {
            List<SMSMessages> messages = new List<SMSMessages>();
            // Reads messageList at the same position as numberList, so messageList needs at least
            // as many entries.
            for (int i = 0; i < smsInfo.numberList.Length; i++)
            {
                messages.Add(new SMSMessages
                {
                    messagetext = smsInfo.messageList[i],
                    receipent = smsInfo.numberList[i]
                });
            }
            //CAMPAIGN
            if (!smsInfo.iysFiltelenme && !string.IsNullOrEmpty(smsInfo.recipientType))
            {
                // Any recipientType without IYS filtering is refused with code 999 before any
                // network call.
                return new SmsResponse()
                {
                    StatusCode = 999,
                    StatusText = "IYS Filtrelemesi açmadan kampanya mesajı göndermeye çalıştınız." +
                    " Kampanyalı SMS gönderebilmek için lütfen teknik ekiple iletişime geçiniz."
                };
            }
            JetSmsSendSMSRequest request = new JetSmsSendSMSRequest
            {
                user = smsInfo.username,
                password = smsInfo.password,
                smsmessages = messages.ToArray(),
                originator = smsInfo.channelCode,
            };
            if (smsInfo.iysFiltelenme)
            {
                // Convert.ToInt32(true) is 1, so iysfilter is always "1" here.
                request.iysfilter = System.Convert.ToInt32(smsInfo.iysFiltelenme).ToString();
                request.brandcode = smsInfo.brandCode;
                request.iyscode = smsInfo.iysCode;
                request.recipienttype = smsInfo.recipientType;
            }

            RestHelperGeneric<JetSmsSendSMSResponse> helper = new RestHelperGeneric<JetSmsSendSMSResponse>(baseURL);
            JetSmsSendSMSResponse response = helper.CallPostEndpoint(JetSmsEndpoint.JETSMS_API_SEND_SMS, request);
            SmsResponse sonuc = new SmsResponse()  {
                StatusCode = response.responseCode,
                StatusText = response.responseMessage
            };
            return sonuc;
        }

        /// <summary>
        /// Fixed placeholder: code 0 and empty text, with no call to JetSms.
        /// </summary>
        public SmsResponse GetQuota(SmsInformation smsInfo)
        {
            return new SmsResponse
            {
                StatusCode = 0,
                StatusText = string.Empty
            };
        }

        public object GetOriginator(SmsInformation smsInfo)
        {
            return null;
        }        
    }
}
