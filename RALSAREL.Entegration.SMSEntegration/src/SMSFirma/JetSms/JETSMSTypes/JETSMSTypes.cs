/*
 * Payload shapes for the JetSms REST API: one message/recipient pair to send, and one per-number
 * result returned.
 */
namespace RALSAREL.Entegration.SMSEntegration.SMSFirma.JetSms.JETSMSTypes
{
    public class JETSMSResponseGroupId
    {
        public string gsmNumber { get; set; }
        public string messageId { get; set; }
        public int status { get; set; }
    }

    public class SMSMessages
    {
        public string messagetext { get; set; }
        public string receipent { get; set; }
    }
}
