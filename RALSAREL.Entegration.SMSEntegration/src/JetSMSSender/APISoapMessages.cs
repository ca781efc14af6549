// Message contracts of the JetSMS SOAP service, written from the calls that APISoapClient makes.
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace RALSAREL.Entegration.SMSEntegration.JetSMSSender
{
    [MessageContract(IsWrapped = false)]
    public partial class GetInfoRequest
    {
        /// <summary>
        /// The contract is unwrapped, so this member is written as the only child of the SOAP body,
        /// under the element name GetInfo given here instead of the field name Body; the request
        /// class adds no wrapper element of its own.
        /// </summary>
        [MessageBodyMember(Name = "GetInfo", Namespace = "http://tempuri.org/", Order = 0)]
        public GetInfoRequestBody Body;
    }

    [DataContract(Namespace = "http://tempuri.org/")]
    public partial class GetInfoRequestBody
    {
        /// <summary>
        /// Each field's name, as written with its case and underscores, is its element name on the
        /// wire, so renaming a field changes what the service receives. EmitDefaultValue false
        /// leaves a null string out of the message entirely instead of sending an empty or nil
        /// element.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string username;
        /// <summary>
        /// Order fixes the element sequence: username, then company_code, then password, the same
        /// three leading fields that every request body in this file carries.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string company_code;
        [DataMember(EmitDefaultValue = false, Order = 2)]
        public string password;
    }

    [MessageContract(IsWrapped = false)]
    public partial class GetInfoResponse
    {
        /// <summary>
        /// Responses follow the same unwrapped shape: the reply's body element, named after the
        /// operation with Response appended, is read into Body.
        /// </summary>
        [MessageBodyMember(Name = "GetInfoResponse", Namespace = "http://tempuri.org/", Order = 0)]
        public GetInfoResponseBody Body;
    }

    [DataContract(Namespace = "http://tempuri.org/")]
    public partial class GetInfoResponseBody
    {
        /// <summary>
        /// GetInfoResult is not marked required, so when the reply lacks that element the field
        /// stays null, and a caller reading it has to allow for that.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public UserInfo GetInfoResult;
    }

    [MessageContract(IsWrapped = false)]
    public partial class SMSToManyRequest
    {
        /// <summary>
        /// SMSToMany sends one text to several recipients, with all the numbers carried together in
        /// one string field instead of an array.
        /// </summary>
        [MessageBodyMember(Name = "SMSToMany", Namespace = "http://tempuri.org/", Order = 0)]
        public SMSToManyRequestBody Body;
    }

    [DataContract(Namespace = "http://tempuri.org/")]
    public partial class SMSToManyRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string username;
        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string company_code;
        [DataMember(EmitDefaultValue = false, Order = 2)]
        public string password;
        /// <summary>
        /// originator is sent as given; when it is null the element is omitted, like every other
        /// string field here.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 3)]
        public string originator;
        /// <summary>
        /// sendDate is a plain string, so the serializer applies no date format and the caller's
        /// text goes out unchanged.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 4)]
        public string sendDate;
        [DataMember(EmitDefaultValue = false, Order = 5)]
        public string message;
        /// <summary>
        /// numbers is the last element of the body; its internal separator is not fixed by this
        /// contract, only by the text the caller builds.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 6)]
        public string numbers;
    }

    [MessageContract(IsWrapped = false)]
    public partial class SMSToManyResponse
    {
        [MessageBodyMember(Name = "SMSToManyResponse", Namespace = "http://tempuri.org/", Order = 0)]
        public SMSToManyResponseBody Body;
    }

    [DataContract(Namespace = "http://tempuri.org/")]
    public partial class SMSToManyResponseBody
    {
        /// <summary>
        /// The send result comes back as an SMSResult under SMSToManyResult and stays null if that
        /// element is absent.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public SMSResult SMSToManyResult;
    }

    [MessageContract(IsWrapped = false)]
    public partial class SMSToManyConcatRequest
    {
        /// <summary>
        /// SMSToManyConcat differs from SMSToMany only in its operation and result element names;
        /// the seven body fields and their order are identical.
        /// </summary>
        [MessageBodyMember(Name = "SMSToManyConcat", Namespace = "http://tempuri.org/", Order = 0)]
        public SMSToManyConcatRequestBody Body;
    }

    [DataContract(Namespace = "http://tempuri.org/")]
    public partial class SMSToManyConcatRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string username;
        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string company_code;
        [DataMember(EmitDefaultValue = false, Order = 2)]
        public string password;
        [DataMember(EmitDefaultValue = false, Order = 3)]
        public string originator;
        [DataMember(EmitDefaultValue = false, Order = 4)]
        public string sendDate;
        [DataMember(EmitDefaultValue = false, Order = 5)]
        public string message;
        [DataMember(EmitDefaultValue = false, Order = 6)]
        public string numbers;
    }

    [MessageContract(IsWrapped = false)]
    public partial class SMSToManyConcatResponse
    {
        [MessageBodyMember(Name = "SMSToManyConcatResponse", Namespace = "http://tempuri.org/", Order = 0)]
        public SMSToManyConcatResponseBody Body;
    }

    [DataContract(Namespace = "http://tempuri.org/")]
    public partial class SMSToManyConcatResponseBody
    {
        /// <summary>
        /// The concatenated send answers under its own result element name, SMSToManyConcatResult,
        /// though the type is the same SMSResult.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public SMSResult SMSToManyConcatResult;
    }

    [MessageContract(IsWrapped = false)]
    public partial class SMSMultiSendersRequest
    {
        /// <summary>
        /// SMSMultiSenders lets each recipient get its own text: the message and numbers pair is
        /// replaced by an array of SMSInfo entries.
        /// </summary>
        [MessageBodyMember(Name = "SMSMultiSenders", Namespace = "http://tempuri.org/", Order = 0)]
        public SMSMultiSendersRequestBody Body;
    }

    [DataContract(Namespace = "http://tempuri.org/")]
    public partial class SMSMultiSendersRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string username;
        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string company_code;
        [DataMember(EmitDefaultValue = false, Order = 2)]
        public string password;
        [DataMember(EmitDefaultValue = false, Order = 3)]
        public string originator;
        /// <summary>
        /// This field is spelled senddate, all lowercase, unlike sendDate in the SMSToMany bodies;
        /// XML element names are case-sensitive, so each spelling belongs to its operation's
        /// contract.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 4)]
        public string senddate;
        /// <summary>
        /// The array goes out as a sequence of SMSInfo elements, each with GSMNo then Message; a
        /// null array is dropped from the message, while an empty array is still sent as an empty
        /// element.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 5)]
        public SMSInfo[] smsInfoArray;
    }

    [MessageContract(IsWrapped = false)]
    public partial class SMSMultiSendersResponse
    {
        [MessageBodyMember(Name = "SMSMultiSendersResponse", Namespace = "http://tempuri.org/", Order = 0)]
        public SMSMultiSendersResponseBody Body;
    }

    [DataContract(Namespace = "http://tempuri.org/")]
    public partial class SMSMultiSendersResponseBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public SMSResult SMSMultiSendersResult;
    }

    [MessageContract(IsWrapped = false)]
    public partial class SMSMultiSendersConcatRequest
    {
        /// <summary>
        /// The Concat variant mirrors SMSMultiSenders field for field, including the lowercase
        /// senddate.
        /// </summary>
        [MessageBodyMember(Name = "SMSMultiSendersConcat", Namespace = "http://tempuri.org/", Order = 0)]
        public SMSMultiSendersConcatRequestBody Body;
    }

    [DataContract(Namespace = "http://tempuri.org/")]
    public partial class SMSMultiSendersConcatRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string username;
        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string company_code;
        [DataMember(EmitDefaultValue = false, Order = 2)]
        public string password;
        [DataMember(EmitDefaultValue = false, Order = 3)]
        public string originator;
        [DataMember(EmitDefaultValue = false, Order = 4)]
        public string senddate;
        [DataMember(EmitDefaultValue = false, Order = 5)]
        public SMSInfo[] smsInfoArray;
    }

    [MessageContract(IsWrapped = false)]
    public partial class SMSMultiSendersConcatResponse
    {
        [MessageBodyMember(Name = "SMSMultiSendersConcatResponse", Namespace = "http://tempuri.org/", Order = 0)]
        public SMSMultiSendersConcatResponseBody Body;
    }

    [DataContract(Namespace = "http://tempuri.org/")]
    public partial class SMSMultiSendersConcatResponseBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public SMSResult SMSMultiSendersConcatResult;
    }

    [MessageContract(IsWrapped = false)]
    public partial class DateReportRequest
    {
        /// <summary>
        /// DateReport requests a report for the range bounded by fDate and eDate; both are strings
        /// passed through without parsing.
        /// </summary>
        [MessageBodyMember(Name = "DateReport", Namespace = "http://tempuri.org/", Order = 0)]
        public DateReportRequestBody Body;
    }

    [DataContract(Namespace = "http://tempuri.org/")]
    public partial class DateReportRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string username;
        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string company_code;
        [DataMember(EmitDefaultValue = false, Order = 2)]
        public string password;
        [DataMember(EmitDefaultValue = false, Order = 3)]
        public string fDate;
        [DataMember(EmitDefaultValue = false, Order = 4)]
        public string eDate;
    }

    [MessageContract(IsWrapped = false)]
    public partial class DateReportResponse
    {
        [MessageBodyMember(Name = "DateReportResponse", Namespace = "http://tempuri.org/", Order = 0)]
        public DateReportResponseBody Body;
    }

    [DataContract(Namespace = "http://tempuri.org/")]
    public partial class DateReportResponseBody
    {
        /// <summary>
        /// Both report operations return a ReportResult, each under its own result element name.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public ReportResult DateReportResult;
    }

    [MessageContract(IsWrapped = false)]
    public partial class TimerIDReportRequest
    {
        /// <summary>
        /// TimerIDReport selects a report by the timerId string instead of a date range, with the
        /// credentials first as in the other bodies.
        /// </summary>
        [MessageBodyMember(Name = "TimerIDReport", Namespace = "http://tempuri.org/", Order = 0)]
        public TimerIDReportRequestBody Body;
    }

    [DataContract(Namespace = "http://tempuri.org/")]
    public partial class TimerIDReportRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string username;
        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string company_code;
        [DataMember(EmitDefaultValue = false, Order = 2)]
        public string password;
        /// <summary>
        /// timerId is a string, so it is sent exactly as the caller formats it.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 3)]
        public string timerId;
    }

    [MessageContract(IsWrapped = false)]
    public partial class TimerIDReportResponse
    {
        [MessageBodyMember(Name = "TimerIDReportResponse", Namespace = "http://tempuri.org/", Order = 0)]
        public TimerIDReportResponseBody Body;
    }

    [DataContract(Namespace = "http://tempuri.org/")]
    public partial class TimerIDReportResponseBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public ReportResult TimerIDReportResult;
    }

}
