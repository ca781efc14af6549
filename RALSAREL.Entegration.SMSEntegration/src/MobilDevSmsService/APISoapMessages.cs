// Message contracts of the MobilDev SOAP service, written from the calls that APISoapClient makes.
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace RALSAREL.Entegration.SMSEntegration.MobilDevSmsService
{
    [MessageContract(IsWrapped = false)]
    public partial class GetInfoRequest
    {
        /// <summary>
        /// As in every contract here, the request class is unwrapped, so this member becomes the
        /// sole child of the SOAP body under the element name GetInfo, not under the field name
        /// Body.
        /// </summary>
        [MessageBodyMember(Name = "GetInfo", Namespace = "http://tempuri.org/", Order = 0)]
        public GetInfoRequestBody Body;
    }

    [DataContract(Namespace = "http://tempuri.org/")]
    public partial class GetInfoRequestBody
    {
        /// <summary>
        /// Field names are wire element names, case and underscores included, and EmitDefaultValue
        /// false drops any null string from the message instead of sending an empty element.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string username;
        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string company_code;
        /// <summary>
        /// password is the third element; the sequence username, company_code, password opens each
        /// credential-based body except GetAccounts, which puts vendor_code in place of
        /// company_code.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 2)]
        public string password;
    }

    [MessageContract(IsWrapped = false)]
    public partial class GetInfoResponse
    {
        [MessageBodyMember(Name = "GetInfoResponse", Namespace = "http://tempuri.org/", Order = 0)]
        public GetInfoResponseBody Body;
    }

    [DataContract(Namespace = "http://tempuri.org/")]
    public partial class GetInfoResponseBody
    {
        /// <summary>
        /// GetInfoResult is optional on the wire, so a reply without that element leaves it null.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public UserInfo GetInfoResult;
    }

    [MessageContract(IsWrapped = false)]
    public partial class GetInfoAPIKeyRequest
    {
        /// <summary>
        /// GetInfoAPIKey is the key-based twin of GetInfo: the body carries only apikey and
        /// apisecret in place of username, company code and password, and the result has the same
        /// UserInfo type.
        /// </summary>
        [MessageBodyMember(Name = "GetInfoAPIKey", Namespace = "http://tempuri.org/", Order = 0)]
        public GetInfoAPIKeyRequestBody Body;
    }

    [DataContract(Namespace = "http://tempuri.org/")]
    public partial class GetInfoAPIKeyRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string apikey;
        /// <summary>
        /// apisecret follows apikey at Order 1; a null value is omitted like the other strings.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string apisecret;
    }

    [MessageContract(IsWrapped = false)]
    public partial class GetInfoAPIKeyResponse
    {
        [MessageBodyMember(Name = "GetInfoAPIKeyResponse", Namespace = "http://tempuri.org/", Order = 0)]
        public GetInfoAPIKeyResponseBody Body;
    }

    [DataContract(Namespace = "http://tempuri.org/")]
    public partial class GetInfoAPIKeyResponseBody
    {
        /// <summary>
        /// The key-based call answers under its own element name, GetInfoAPIKeyResult, so the two
        /// reply shapes are not interchangeable even though both hold UserInfo.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public UserInfo GetInfoAPIKeyResult;
    }

    [MessageContract(IsWrapped = false)]
    public partial class GetAccountsRequest
    {
        /// <summary>
        /// GetAccounts returns an array of AccountInfo instead of a single object.
        /// </summary>
        [MessageBodyMember(Name = "GetAccounts", Namespace = "http://tempuri.org/", Order = 0)]
        public GetAccountsRequestBody Body;
    }

    [DataContract(Namespace = "http://tempuri.org/")]
    public partial class GetAccountsRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string username;
        /// <summary>
        /// Order 1 here is vendor_code, not company_code; with case-sensitive element names the
        /// field must keep this exact spelling for the GetAccounts operation.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string vendor_code;
        [DataMember(EmitDefaultValue = false, Order = 2)]
        public string password;
    }

    [MessageContract(IsWrapped = false)]
    public partial class GetAccountsResponse
    {
        [MessageBodyMember(Name = "GetAccountsResponse", Namespace = "http://tempuri.org/", Order = 0)]
        public GetAccountsResponseBody Body;
    }

    [DataContract(Namespace = "http://tempuri.org/")]
    public partial class GetAccountsResponseBody
    {
        /// <summary>
        /// The array is null when the reply carries no GetAccountsResult element; when the element
        /// is present but has no items, it deserializes as an empty array.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public AccountInfo[] GetAccountsResult;
    }

    [MessageContract(IsWrapped = false)]
    public partial class GetAccountsAPIKeyRequest
    {
        /// <summary>
        /// GetAccountsAPIKey is the key-based form of GetAccounts, with the same AccountInfo array
        /// result under its own element name.
        /// </summary>
        [MessageBodyMember(Name = "GetAccountsAPIKey", Namespace = "http://tempuri.org/", Order = 0)]
        public GetAccountsAPIKeyRequestBody Body;
    }

    [DataContract(Namespace = "http://tempuri.org/")]
    public partial class GetAccountsAPIKeyRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string apikey;
        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string apisecret;
    }

    [MessageContract(IsWrapped = false)]
    public partial class GetAccountsAPIKeyResponse
    {
        [MessageBodyMember(Name = "GetAccountsAPIKeyResponse", Namespace = "http://tempuri.org/", Order = 0)]
        public GetAccountsAPIKeyResponseBody Body;
    }

    [DataContract(Namespace = "http://tempuri.org/")]
    public partial class GetAccountsAPIKeyResponseBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public AccountInfo[] GetAccountsAPIKeyResult;
    }

    [MessageContract(IsWrapped = false)]
    public partial class SMSToManyRequest
    {
        /// <summary>
        /// SMSToMany here carries twelve body fields: besides the credentials, originator, dates,
        /// text and numbers, it has an account id, an encoding, and message and recipient type
        /// strings.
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
        /// accountId is an int with EmitDefaultValue false, so a value of 0 is not sent at all; the
        /// service then sees no accountId element, which is not the same as an explicit zero.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 3)]
        public int accountId;
        [DataMember(EmitDefaultValue = false, Order = 4)]
        public string originator;
        /// <summary>
        /// sendDate and endDate are plain strings, so the serializer imposes no date format; the
        /// caller's text is sent unchanged, or omitted when null.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 5)]
        public string sendDate;
        [DataMember(EmitDefaultValue = false, Order = 6)]
        public string endDate;
        [DataMember(EmitDefaultValue = false, Order = 7)]
        public string message;
        /// <summary>
        /// All recipients travel together in the single numbers string, ahead of the encoding
        /// element.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 8)]
        public string numbers;
        /// <summary>
        /// encoding is an int as well, so 0 is dropped from the message just like a zero accountId;
        /// only a nonzero value produces an encoding element.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 9)]
        public int encoding;
        [DataMember(EmitDefaultValue = false, Order = 10)]
        public string messageType;
        /// <summary>
        /// messageType and recipientType are free strings; the contract does not restrict their
        /// values, and null leaves each element out.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 11)]
        public string recipientType;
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
        /// The send result is an SMSResult under SMSToManyResult and stays null if the reply lacks
        /// that element.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public SMSResult SMSToManyResult;
    }

    [MessageContract(IsWrapped = false)]
    public partial class SMSToManyAPIKeyRequest
    {
        /// <summary>
        /// SMSToManyAPIKey sends under the key-based operation name, and its reply is read from the
        /// SMSToManyAPIKeyResponse element.
        /// </summary>
        [MessageBodyMember(Name = "SMSToManyAPIKey", Namespace = "http://tempuri.org/", Order = 0)]
        public SMSToManyAPIKeyRequestBody Body;
    }

    [MessageContract(IsWrapped = false)]
    public partial class SMSToManyAPIKeyResponse
    {
        [MessageBodyMember(Name = "SMSToManyAPIKeyResponse", Namespace = "http://tempuri.org/", Order = 0)]
        public SMSToManyAPIKeyResponseBody Body;
    }

    [DataContract(Namespace = "http://tempuri.org/")]
    public partial class SMSToManyAPIKeyResponseBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public SMSResult SMSToManyAPIKeyResult;
    }

    [MessageContract(IsWrapped = false)]
    public partial class SMSMultiSendersRequest
    {
        /// <summary>
        /// SMSMultiSenders replaces message and numbers with smsInfoArray so each recipient can get
        /// its own text; its eleven fields keep the order of SMSToMany, with that array in the slot
        /// the text and numbers held.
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
        /// <summary>
        /// As in SMSToMany, a zero accountId is omitted because of EmitDefaultValue false.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 3)]
        public int accountId;
        [DataMember(EmitDefaultValue = false, Order = 4)]
        public string originator;
        [DataMember(EmitDefaultValue = false, Order = 5)]
        public string sendDate;
        [DataMember(EmitDefaultValue = false, Order = 6)]
        public string endDate;
        /// <summary>
        /// The array is written as a sequence of SMSInfo elements; null drops the element, while an
        /// empty array is still sent as an empty element.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 7)]
        public SMSInfo[] smsInfoArray;
        /// <summary>
        /// A zero encoding is likewise left out of the message.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 8)]
        public int encoding;
        [DataMember(EmitDefaultValue = false, Order = 9)]
        public string messageType;
        [DataMember(EmitDefaultValue = false, Order = 10)]
        public string recipientType;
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
        /// <summary>
        /// SMSMultiSendersResult holds the SMSResult and is null if the reply does not contain that
        /// element.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public SMSResult SMSMultiSendersResult;
    }

    [MessageContract(IsWrapped = false)]
    public partial class SMSMultiSendersAPIKeyRequest
    {
        /// <summary>
        /// SMSMultiSendersAPIKey is the key-based multi-sender call, answered under
        /// SMSMultiSendersAPIKeyResponse.
        /// </summary>
        [MessageBodyMember(Name = "SMSMultiSendersAPIKey", Namespace = "http://tempuri.org/", Order = 0)]
        public SMSMultiSendersAPIKeyRequestBody Body;
    }

    [MessageContract(IsWrapped = false)]
    public partial class SMSMultiSendersAPIKeyResponse
    {
        [MessageBodyMember(Name = "SMSMultiSendersAPIKeyResponse", Namespace = "http://tempuri.org/", Order = 0)]
        public SMSMultiSendersAPIKeyResponseBody Body;
    }

    [DataContract(Namespace = "http://tempuri.org/")]
    public partial class SMSMultiSendersAPIKeyResponseBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public SMSResult SMSMultiSendersAPIKeyResult;
    }

    [MessageContract(IsWrapped = false)]
    public partial class DateReportRequest
    {
        [MessageBodyMember(Name = "DateReport", Namespace = "http://tempuri.org/", Order = 0)]
        public DateReportRequestBody Body;
    }

    [DataContract(Namespace = "http://tempuri.org/")]
    public partial class DateReportRequestBody
    {
        /// <summary>
        /// DateReport keeps the username, company_code, password credentials even though this
        /// service also offers a key-based form of the same report.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string username;
        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string company_code;
        [DataMember(EmitDefaultValue = false, Order = 2)]
        public string password;
        /// <summary>
        /// fDate and eDate bound the report range as strings; nothing in the contract parses or
        /// validates them.
        /// </summary>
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
        /// DateReportResult is a ReportResult and stays null when the reply lacks that element.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public ReportResult DateReportResult;
    }

    [MessageContract(IsWrapped = false)]
    public partial class DateReportAPIKeyRequest
    {
        /// <summary>
        /// DateReportAPIKey is answered with a ReportResult under DateReportAPIKeyResult, the same
        /// type as the credential-based form.
        /// </summary>
        [MessageBodyMember(Name = "DateReportAPIKey", Namespace = "http://tempuri.org/", Order = 0)]
        public DateReportAPIKeyRequestBody Body;
    }

    [MessageContract(IsWrapped = false)]
    public partial class DateReportAPIKeyResponse
    {
        [MessageBodyMember(Name = "DateReportAPIKeyResponse", Namespace = "http://tempuri.org/", Order = 0)]
        public DateReportAPIKeyResponseBody Body;
    }

    [DataContract(Namespace = "http://tempuri.org/")]
    public partial class DateReportAPIKeyResponseBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public ReportResult DateReportAPIKeyResult;
    }

    [MessageContract(IsWrapped = false)]
    public partial class TimerIDReportRequest
    {
        /// <summary>
        /// TimerIDReport selects a report by timerId instead of by dates.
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

    [MessageContract(IsWrapped = false)]
    public partial class TimerIDReportAPIKeyRequest
    {
        [MessageBodyMember(Name = "TimerIDReportAPIKey", Namespace = "http://tempuri.org/", Order = 0)]
        public TimerIDReportAPIKeyRequestBody Body;
    }

    [DataContract(Namespace = "http://tempuri.org/")]
    public partial class TimerIDReportAPIKeyRequestBody
    {
        /// <summary>
        /// The key-based report body puts timerId third, after apikey and apisecret, where the
        /// credential form has it fourth.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string apikey;
        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string apisecret;
        [DataMember(EmitDefaultValue = false, Order = 2)]
        public string timerId;
    }

    [MessageContract(IsWrapped = false)]
    public partial class TimerIDReportAPIKeyResponse
    {
        [MessageBodyMember(Name = "TimerIDReportAPIKeyResponse", Namespace = "http://tempuri.org/", Order = 0)]
        public TimerIDReportAPIKeyResponseBody Body;
    }

    [DataContract(Namespace = "http://tempuri.org/")]
    public partial class TimerIDReportAPIKeyResponseBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public ReportResult TimerIDReportAPIKeyResult;
    }

    [MessageContract(IsWrapped = false)]
    public partial class CancelTransactionRequest
    {
        /// <summary>
        /// CancelTransaction takes the same four fields as TimerIDReport and also answers with a
        /// ReportResult, so the two differ on the wire only by their element names.
        /// </summary>
        [MessageBodyMember(Name = "CancelTransaction", Namespace = "http://tempuri.org/", Order = 0)]
        public CancelTransactionRequestBody Body;
    }

    [DataContract(Namespace = "http://tempuri.org/")]
    public partial class CancelTransactionRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string username;
        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string company_code;
        [DataMember(EmitDefaultValue = false, Order = 2)]
        public string password;
        /// <summary>
        /// timerId identifies what to cancel; a null value is omitted from the message instead of
        /// being sent empty.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 3)]
        public string timerId;
    }

    [MessageContract(IsWrapped = false)]
    public partial class CancelTransactionResponse
    {
        [MessageBodyMember(Name = "CancelTransactionResponse", Namespace = "http://tempuri.org/", Order = 0)]
        public CancelTransactionResponseBody Body;
    }

    [DataContract(Namespace = "http://tempuri.org/")]
    public partial class CancelTransactionResponseBody
    {
        /// <summary>
        /// CancelTransactionResult is null if the reply omits it.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public ReportResult CancelTransactionResult;
    }

    [MessageContract(IsWrapped = false)]
    public partial class CancelTransactionAPIKeyRequest
    {
        /// <summary>
        /// CancelTransactionAPIKey is the key-based form, with apikey, apisecret and timerId in
        /// that order.
        /// </summary>
        [MessageBodyMember(Name = "CancelTransactionAPIKey", Namespace = "http://tempuri.org/", Order = 0)]
        public CancelTransactionAPIKeyRequestBody Body;
    }

    [DataContract(Namespace = "http://tempuri.org/")]
    public partial class CancelTransactionAPIKeyRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string apikey;
        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string apisecret;
        [DataMember(EmitDefaultValue = false, Order = 2)]
        public string timerId;
    }

    [MessageContract(IsWrapped = false)]
    public partial class CancelTransactionAPIKeyResponse
    {
        [MessageBodyMember(Name = "CancelTransactionAPIKeyResponse", Namespace = "http://tempuri.org/", Order = 0)]
        public CancelTransactionAPIKeyResponseBody Body;
    }

    [DataContract(Namespace = "http://tempuri.org/")]
    public partial class CancelTransactionAPIKeyResponseBody
    {
        /// <summary>
        /// The key-based cancel also replies with a ReportResult, under
        /// CancelTransactionAPIKeyResult.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public ReportResult CancelTransactionAPIKeyResult;
    }

}
