/*
 * Relative JetSms endpoint names. JetSmsService posts to the send path together with its base URL.
 */
namespace RALSAREL.Entegration.SMSEntegration.SMSFirma.JetSms
{
    public static class JetSmsEndpoint
    {
        public static readonly string JETSMS_API_SEND_SMS = "sendsms";
        public static readonly string JETSMS_API_GET_QUOTA = "reportquota";
    }
}
