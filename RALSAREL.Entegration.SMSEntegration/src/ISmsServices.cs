/*
 * Common SMS provider contract: send messages, read quota and look up an originator, with a
 * settable base URL.
 */
namespace RALSAREL.Entegration.SMSEntegration
{
    public interface ISmsServices
    {
        string baseURL { get; set; }
        
        SmsResponse SendSMS(SmsInformation smsInfo);

        SmsResponse GetQuota(SmsInformation smsInfo);

        object GetOriginator(SmsInformation smsInfo);
    }
}
