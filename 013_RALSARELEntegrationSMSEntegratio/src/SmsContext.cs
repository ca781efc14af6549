namespace RALSAREL.Entegration.SMSEntegration
{
    /// <summary>
    /// Passes the SMS operations straight to the provider's ISmsServices implementation chosen at
    /// construction; a null service fails only when a method is called.
    /// </summary>
    public class SmsContext
    {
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
}
