/*
 * Request and response bodies for the JetSms REST calls, built on the shared RestBase types.
 * JetSmsService fills JetSmsSendSMSRequest from SmsInformation and maps responseCode and
 * responseMessage back to an SmsResponse. JetSmsService.GetQuota does not use the quota pair.
 */
using RALSAREL.Common.Objects.BusinessMessages.BaseClasses;

namespace RALSAREL.Entegration.SMSEntegration.SMSFirma.JetSms
{
    public class JetSmsQuotaRequest : RestBaseRequest
    {
        public string user { get; set; }
        public string password { get; set; }
        public string channel { get; set; }
    }

    public class JetSmsQuotaResponse : RestBaseResponse
    {
        public string quota { get; set; }
    }

    public class JetSmsSendSMSRequest : RestBaseRequest
    {
        public string user { get; set; }
        public string password { get; set; }
        public string originator { get; set; }
        public JETSMSTypes.SMSMessages[] smsmessages { get; set; }
        /// <summary>
        /// These four IYS fields stay null unless JetSmsService has IYS filtering turned on.
        /// </summary>
        public string recipienttype { get; set; }
        public string iysfilter { get; set; }
        public string iyscode { get; set; }
        public string brandcode { get; set; }
    }

    public class JetSmsSendSMSResponse : RestBaseResponse
    {
        public int responseCode { get; set; }

        public string responseMessage { get; set; }
        
        /// <summary>
        /// One entry per recipient; JetSmsService reads only the code and the message.
        /// </summary>
        public JETSMSTypes.JETSMSResponseGroupId[] responseGroupIdArray { get; set; }
    }
}
