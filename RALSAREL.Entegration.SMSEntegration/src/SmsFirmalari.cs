/*
 * Defines the SMS providers reachable through the strategy path, each as an Enumeration value
 * pairing an SmsServices id with its service implementation.
 */
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Entegration.SMSEntegration.SMSFirma.JetSms;
using RALSAREL.Entegration.SMSEntegration.SMSFirma.MobilDev;
using RALSAREL.Entegration.SMSEntegration.SMSFirma.NetGsm;

namespace RALSAREL.Entegration.SMSEntegration
{
    public class SmsFirmalari : Enumeration
    {
        public SmsFirmalari(int id, ISmsServices smsFirma) : base(id, smsFirma)
        {
        }
        /// <summary>
        /// Each field holds one service instance, created at type initialisation and shared by
        /// every lookup. Any new public static field here must be a SmsFirmalari, or GetAll fails.
        /// </summary>
        public static SmsFirmalari JetSMS = new SmsFirmalari((int)SmsServices.JetSms, new JetSmsService());
        public static SmsFirmalari MobilDevSms = new SmsFirmalari((int)SmsServices.MobilDevSms, new MobilDevService());
        public static SmsFirmalari NetGsm = new SmsFirmalari((int)SmsServices.NetGsm, new NetGsmService());
    }
}
