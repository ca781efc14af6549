/*
 * Wraps one ISmsServices implementation and forwards sending and credit queries to it. SmsResponse
 * and SmsInformation are the shared result and request shapes.
 */
namespace RALSAREL.Entegration.SMSEntegration
{
    public class SmsContext
    {
        /// <summary>
        /// Set once by the constructor. A null service is not rejected and fails only when a method
        /// is called.
        /// </summary>
        private readonly ISmsServices services;

        public SmsContext(ISmsServices services)
        {
            this.services = services;
        }

        public SmsResponse SendSMS(SmsInformation types)
        {
            return services.SendSMS(types);
        }

        public SmsResponse GetQuota(SmsInformation info)
        {
            return services.GetQuota(info);
        }
    }

    public class SmsResponse
    {
        public int StatusCode { get; set; }
        public string StatusText { get; set; }
    }
    /// <summary>
    /// A single request object serves both calls. The GetQuota caller shown fills only the
    /// credentials and channel code, leaving the sending fields null.
    /// </summary>
    public class SmsInformation 
    {
        public string username { get; set; }
        public string password { get; set; }
        public string originator { get; set; }
        public string channelCode { get; set; }
        public string[] numberList { get; set; }
        public string[] messageList { get; set; }
        public string messageType { get; set; }
        public string recipientType { get; set; }
        public string brandCode { get; set; }
        public string iysCode { get; set; }
        public bool iysFiltelenme { get; set; }

    }
}
