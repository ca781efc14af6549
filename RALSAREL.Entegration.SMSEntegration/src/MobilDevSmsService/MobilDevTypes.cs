// Data contracts of the MobilDev SOAP service that APISoapClient and MobilDevService use.
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Entegration.SMSEntegration.MobilDevSmsService
{
    /// <summary>
    /// Serialized as an element named ArrayOfString whose items each appear as a child element
    /// named string, in list order. For example, a list holding "a" and "b" gives two string
    /// children, and an empty list gives an empty ArrayOfString element.
    /// </summary>
    [CollectionDataContract(Name = "ArrayOfString", Namespace = "http://tempuri.org/", ItemName = "string")]
    public class ArrayOfString : List<string>
    {
    }

    /// <summary>
    /// One message of a multi-message send: the number and its own text.
    /// </summary>
    [DataContract(Name = "SMSInfo", Namespace = "http://tempuri.org/")]
    public class SMSInfo
    {
        /// <summary>
        /// With EmitDefaultValue false, a null GSMNo is left out of the XML rather than sent as a
        /// nil element. Order 0 places it before Message.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string GSMNo { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string Message { get; set; }
    }

    [DataContract(Name = "SMSResult", Namespace = "http://tempuri.org/")]
    public class SMSResult
    {
        /// <summary>
        /// IsRequired makes reading a reply fail when StatusCode is absent, instead of quietly
        /// taking it as 0.
        /// </summary>
        [DataMember(IsRequired = true, Order = 0)]
        public int StatusCode { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string StatusText { get; set; }
    }

    /// <summary>
    /// What SendSMS.MobilDevGetSmsList returns: the report's status and one ReportInfo per sent message.
    /// </summary>
    [DataContract(Name = "ReportResult", Namespace = "http://tempuri.org/")]
    public class ReportResult
    {
        /// <summary>
        /// Status and StatusString have no Order, so the serializer writes them first, in
        /// alphabetical order, ahead of ReportInfos at Order 2.
        /// </summary>
        [DataMember(IsRequired = true)]
        public int Status { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string StatusString { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 2)]
        public ReportInfo[] ReportInfos { get; set; }
    }

    [DataContract(Name = "ReportInfo", Namespace = "http://tempuri.org/")]
    public class ReportInfo
    {
        /// <summary>
        /// TimerID has no Order, so it is written before GSMNo, StatusCode and StatusText.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string TimerID { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string GSMNo { get; set; }

        /// <summary>
        /// Here StatusCode is a string, unlike the int in SMSResult, so the value is kept as sent
        /// and no number parsing happens while reading.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 2)]
        public string StatusCode { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 3)]
        public string StatusText { get; set; }
    }

    /// <summary>
    /// Having no members, this contract skips any child elements of an incoming AccountInfo and
    /// writes an outgoing one empty.
    /// </summary>
    [DataContract(Name = "AccountInfo", Namespace = "http://tempuri.org/")]
    public class AccountInfo
    {
    }
}
