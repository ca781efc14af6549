// Data contracts named by the Mobilisim ISyncReply SOAP contract and its Settings type.
using System.Runtime.Serialization;

namespace RALSAREL.Entegration.SMSEntegration.MobilisimWebService
{
    /// <summary>
    /// Order puts Password before Username in the XML. Neither member sets EmitDefaultValue false,
    /// so a null value is written as a nil element rather than left out.
    /// </summary>
    [DataContract(Name = "Credential", Namespace = "SmsApi")]
    public class Credential
    {
        [DataMember(Order = 0)]
        public string Password { get; set; }

        [DataMember(Order = 1)]
        public string Username { get; set; }
    }

    /// <summary>
    /// This type and each empty contract below declare no members. Reading one ignores whatever
    /// child elements arrive, and writing one gives an empty element. They only supply the contract
    /// name in the SmsApi namespace.
    /// </summary>
    [DataContract(Name = "Header", Namespace = "SmsApi")]
    public class Header
    {
    }

    [DataContract(Name = "Envelope", Namespace = "SmsApi")]
    public class Envelope
    {
    }

    [DataContract(Name = "DateRange", Namespace = "SmsApi")]
    public class DateRange
    {
    }

    [DataContract(Name = "Sender", Namespace = "SmsApi")]
    public class Sender
    {
    }

    [DataContract(Name = "GetSendersInfo", Namespace = "SmsApi")]
    public class GetSendersInfo
    {
    }

    [DataContract(Name = "GetSettingsInfo", Namespace = "SmsApi")]
    public class GetSettingsInfo
    {
    }

    [DataContract(Name = "ReportDetailInfo", Namespace = "SmsApi")]
    public class ReportDetailInfo
    {
    }

    /// <summary>
    /// Shares its name with the MobilDev ReportInfo, but sits in a different CLR namespace and data
    /// contract namespace, so the two types stay distinct.
    /// </summary>
    [DataContract(Name = "ReportInfo", Namespace = "SmsApi")]
    public class ReportInfo
    {
    }

    [DataContract(Name = "ResponseGetBalance", Namespace = "SmsApi")]
    public class ResponseGetBalance
    {
    }

    [DataContract(Name = "ResponseLogin", Namespace = "SmsApi")]
    public class ResponseLogin
    {
    }

    [DataContract(Name = "SubmitInfo", Namespace = "SmsApi")]
    public class SubmitInfo
    {
    }
}
