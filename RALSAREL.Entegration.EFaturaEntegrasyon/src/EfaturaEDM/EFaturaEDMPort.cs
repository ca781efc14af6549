// EDM e-invoice SOAP service (EFaturaEDMPort) as EInvoiceEDMService calls it: the operations it
// invokes by name and the request, response and fault types, with only the fields it reads or sets.
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Serialization;

namespace RALSAREL.Entegration.EfaturaEDM.EDMWebService
{
    /// <summary>
    /// Service contract for the EDM SOAP endpoint, using XmlSerializer for both message bodies and
    /// fault details. The parameterless client constructor finds its binding and address in
    /// application configuration by ConfigurationName, so a client endpoint entry with that
    /// contract name must exist there.
    /// </summary>
    [ServiceContract(Namespace = "http://tempuri.org/", ConfigurationName = "EDMWebService.EFaturaEDMPort")]
    [XmlSerializerFormat(SupportFaults = true)]
    public interface EFaturaEDMPort
    {
        /// <summary>
        /// Each operation sends its own name as the SOAP action and accepts a reply with any
        /// action. Each declares REQUEST_ERRORType as its fault detail under the name
        /// REQUEST_ERROR, so WCF can raise a service fault as
        /// FaultException&lt;REQUEST_ERRORType&gt;. Parameter names in this interface become
        /// element names in the SOAP body, so renaming them changes what goes on the wire.
        /// </summary>
        [OperationContract(Action = "Login", ReplyAction = "*"), FaultContract(typeof(REQUEST_ERRORType), Action = "Login", Name = "REQUEST_ERROR"), XmlSerializerFormat(SupportFaults = true)]
        LoginResponse Login(LoginRequest LoginRequest);

        /// <summary>
        /// SendInvoice, LoadInvoice and CancelInvoice share one shape: an INVOICE array in the
        /// request, so one call can carry several invoices, and a response whose only content is
        /// REQUEST_RETURN.
        /// </summary>
        [OperationContract(Action = "SendInvoice", ReplyAction = "*"), FaultContract(typeof(REQUEST_ERRORType), Action = "SendInvoice", Name = "REQUEST_ERROR"), XmlSerializerFormat(SupportFaults = true)]
        SendInvoiceResponse SendInvoice(SendInvoiceRequest SendInvoiceRequest);

        [OperationContract(Action = "LoadInvoice", ReplyAction = "*"), FaultContract(typeof(REQUEST_ERRORType), Action = "LoadInvoice", Name = "REQUEST_ERROR"), XmlSerializerFormat(SupportFaults = true)]
        LoadInvoiceResponse LoadInvoice(LoadInvoiceRequest LoadInvoiceRequest);

        [OperationContract(Action = "CancelInvoice", ReplyAction = "*"), FaultContract(typeof(REQUEST_ERRORType), Action = "CancelInvoice", Name = "REQUEST_ERROR"), XmlSerializerFormat(SupportFaults = true)]
        CancelInvoiceResponse CancelInvoice(CancelInvoiceRequest CancelInvoiceRequest);

        /// <summary>
        /// The return attributes make the reply a CheckUserResponse element whose USER children
        /// become the array. GetInvoice and GetEnvelope below follow the same pattern, and all
        /// three give back a bare array with no REQUEST_RETURN to inspect.
        /// </summary>
        [OperationContract(Action = "CheckUser", ReplyAction = "*"), FaultContract(typeof(REQUEST_ERRORType), Action = "CheckUser", Name = "REQUEST_ERROR"), XmlSerializerFormat(SupportFaults = true)]
        [return: XmlArray("CheckUserResponse"), XmlArrayItem("USER")]
        GIBUSER[] CheckUser(CheckUserRequest CheckUserRequest);

        [OperationContract(Action = "GetInvoice", ReplyAction = "*"), FaultContract(typeof(REQUEST_ERRORType), Action = "GetInvoice", Name = "REQUEST_ERROR"), XmlSerializerFormat(SupportFaults = true)]
        [return: XmlArray("GetInvoiceResponse"), XmlArrayItem("INVOICE")]
        INVOICE[] GetInvoice(GetInvoiceRequest GetInvoiceRequest);

        [OperationContract(Action = "GetEnvelope", ReplyAction = "*"), FaultContract(typeof(REQUEST_ERRORType), Action = "GetEnvelope", Name = "REQUEST_ERROR"), XmlSerializerFormat(SupportFaults = true)]
        [return: XmlArray("GetEnvelopeResponse"), XmlArrayItem("InvoiceEnvelopeActivityListEntity")]
        InvoiceEnvelopeActivityListEntity[] GetEnvelope(GetEnvelopeRequest GetEnvelopeRequest);

        /// <summary>
        /// CheckCounter, GetInvoiceStatus and GetInvoiceSerial return RESPONSE subclasses that add
        /// one field or array next to REQUEST_RETURN.
        /// </summary>
        [OperationContract(Action = "CheckCounter", ReplyAction = "*"), FaultContract(typeof(REQUEST_ERRORType), Action = "CheckCounter", Name = "REQUEST_ERROR"), XmlSerializerFormat(SupportFaults = true)]
        CheckCounterResponse CheckCounter(CheckCounterRequest CheckCounterRequest);

        [OperationContract(Action = "GetInvoiceStatus", ReplyAction = "*"), FaultContract(typeof(REQUEST_ERRORType), Action = "GetInvoiceStatus", Name = "REQUEST_ERROR"), XmlSerializerFormat(SupportFaults = true)]
        GetInvoiceStatusResponse GetInvoiceStatus(GetInvoiceStatusRequest GetInvoiceStatusRequest);

        [OperationContract(Action = "GetInvoiceSerial", ReplyAction = "*"), FaultContract(typeof(REQUEST_ERRORType), Action = "GetInvoiceSerial", Name = "REQUEST_ERROR"), XmlSerializerFormat(SupportFaults = true)]
        GetInvoiceSerialResponse GetInvoiceSerial(GetInvoiceSerialRequest GetInvoiceSerialRequest);

        [OperationContract(Action = "SendInvoiceResponseWithServerSign", ReplyAction = "*"), FaultContract(typeof(REQUEST_ERRORType), Action = "SendInvoiceResponseWithServerSign", Name = "REQUEST_ERROR"), XmlSerializerFormat(SupportFaults = true)]
        SendInvoiceResponseWithServerSignResponse SendInvoiceResponseWithServerSign(SendInvoiceResponseWithServerSignRequest SendInvoiceResponseWithServerSignRequest);

        [OperationContract(Action = "MarkInvoice", ReplyAction = "*"), FaultContract(typeof(REQUEST_ERRORType), Action = "MarkInvoice", Name = "REQUEST_ERROR"), XmlSerializerFormat(SupportFaults = true)]
        MarkInvoiceResponse MarkInvoice(MarkInvoiceRequest MarkInvoiceRequest);
    }

    /// <summary>
    /// The methods are public and take one REQUEST each, because EInvoiceEDMService finds them by
    /// name through reflection.
    /// </summary>
    public class EFaturaEDMPortClient : ClientBase<EFaturaEDMPort>, EFaturaEDMPort
    {
        /// <summary>
        /// ClientBase reads the binding and address from configuration for the contract named in
        /// ConfigurationName, and construction fails when no matching endpoint is configured.
        /// </summary>
        public EFaturaEDMPortClient()
        {
        }

        /// <summary>
        /// Binding and address come from the caller, so no configuration entry is read.
        /// </summary>
        public EFaturaEDMPortClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        /// <summary>
        /// Each method only forwards to ClientBase.Channel, which is created on first use and
        /// shared by all calls on this instance. After a communication error the channel is faulted
        /// and later calls on the instance throw, so the client has to be aborted and replaced.
        /// </summary>
        public LoginResponse Login(LoginRequest request) => Channel.Login(request);
        public SendInvoiceResponse SendInvoice(SendInvoiceRequest request) => Channel.SendInvoice(request);
        public LoadInvoiceResponse LoadInvoice(LoadInvoiceRequest request) => Channel.LoadInvoice(request);
        public CancelInvoiceResponse CancelInvoice(CancelInvoiceRequest request) => Channel.CancelInvoice(request);
        public GIBUSER[] CheckUser(CheckUserRequest request) => Channel.CheckUser(request);
        public INVOICE[] GetInvoice(GetInvoiceRequest request) => Channel.GetInvoice(request);
        public InvoiceEnvelopeActivityListEntity[] GetEnvelope(GetEnvelopeRequest request) => Channel.GetEnvelope(request);
        public CheckCounterResponse CheckCounter(CheckCounterRequest request) => Channel.CheckCounter(request);
        public GetInvoiceStatusResponse GetInvoiceStatus(GetInvoiceStatusRequest request) => Channel.GetInvoiceStatus(request);
        public GetInvoiceSerialResponse GetInvoiceSerial(GetInvoiceSerialRequest request) => Channel.GetInvoiceSerial(request);
        public SendInvoiceResponseWithServerSignResponse SendInvoiceResponseWithServerSign(SendInvoiceResponseWithServerSignRequest request) => Channel.SendInvoiceResponseWithServerSign(request);
        public MarkInvoiceResponse MarkInvoice(MarkInvoiceRequest request) => Channel.MarkInvoice(request);
    }

    /// <summary>
    /// Header sent with each request; string fields left null are not written to the XML.
    /// </summary>
    public class REQUEST_HEADERType
    {
        public string SESSION_ID { get; set; }
        public string CLIENT_TXN_ID { get; set; }
        public DateTime ACTION_DATE { get; set; }
        /// <summary>
        /// XmlSerializer convention: ACTION_DATE is written only while this flag is true. Setting
        /// ACTION_DATE alone and leaving the flag at its default false sends no ACTION_DATE.
        /// </summary>
        [XmlIgnore] public bool ACTION_DATESpecified { get; set; }
        public string REASON { get; set; }
        public string APPLICATION_NAME { get; set; }
        public string HOSTNAME { get; set; }
        public string CHANNEL_NAME { get; set; }
        public string COMPRESSED { get; set; }
    }

    /// <summary>
    /// Fault detail declared on every operation of the contract: a numeric error code and a long
    /// description.
    /// </summary>
    [System.Runtime.Serialization.DataContract(Name = "REQUEST_ERROR", Namespace = "http://tempuri.org/")]
    public class REQUEST_ERRORType
    {
        [System.Runtime.Serialization.DataMember] public int ERROR_CODE { get; set; }
        [System.Runtime.Serialization.DataMember] public string ERROR_LONG_DES { get; set; }
    }

    public class REQUEST_RETURNType
    {
        /// <summary>
        /// An int with no Specified flag, so an absent RETURN_CODE element reads as 0, the same as
        /// a returned 0.
        /// </summary>
        public int RETURN_CODE { get; set; }
        /// <summary>
        /// XmlElement on an array flattens it: each warning is its own WARNINGS element directly
        /// under REQUEST_RETURN with no wrapper, so three warnings arrive as three sibling WARNINGS
        /// elements.
        /// </summary>
        [XmlElement("WARNINGS")] public string[] WARNINGS { get; set; }
    }

    /// <summary>
    /// Every request carries the session header.
    /// </summary>
    public abstract class REQUEST
    {
        public REQUEST_HEADERType REQUEST_HEADER { get; set; }
    }

    public abstract class RESPONSE
    {
        public REQUEST_RETURNType REQUEST_RETURN { get; set; }
    }

    public class LoginRequest : REQUEST
    {
        public string USER_NAME { get; set; }
        public string PASSWORD { get; set; }
        public string SECRET_KEY { get; set; }
    }

    public class LoginResponse : RESPONSE
    {
        public string SESSION_ID { get; set; }
    }

    public class SendInvoiceRequest : REQUEST
    {
        /// <summary>
        /// Flattened like WARNINGS: each invoice is a sibling INVOICE element directly under the
        /// request, and a null array writes none.
        /// </summary>
        [XmlElement("INVOICE")] public INVOICE[] INVOICE { get; set; }
    }

    /// <summary>
    /// No fields of its own; the outcome of the call is only in the inherited REQUEST_RETURN.
    /// </summary>
    public class SendInvoiceResponse : RESPONSE
    {
    }

    public class LoadInvoiceRequest : REQUEST
    {
        [XmlElement("INVOICE")] public INVOICE[] INVOICE { get; set; }
    }

    public class LoadInvoiceResponse : RESPONSE
    {
    }

    public class CancelInvoiceRequest : REQUEST
    {
        [XmlElement("INVOICE")] public INVOICE[] INVOICE { get; set; }
    }

    public class CancelInvoiceResponse : RESPONSE
    {
    }

    public class CheckUserRequest : REQUEST
    {
        /// <summary>
        /// A single GIBUSER is sent as the query, while the reply is an array of them.
        /// </summary>
        public GIBUSER USER { get; set; }
    }

    public class GIBUSER
    {
        public string IDENTIFIER { get; set; }
        public string ALIAS { get; set; }
        public string TYPE { get; set; }
        public string UNIT { get; set; }
    }

    public enum INVOICE_CONTENT_TYPE
    {
        XML,
        HTML,
        PDF,
        NONE
    }

    public class GetInvoiceRequest : REQUEST
    {
        public GetInvoiceRequestINVOICE_SEARCH_KEY INVOICE_SEARCH_KEY { get; set; }
        public string HEADER_ONLY { get; set; }
        /// <summary>
        /// XmlSerializer writes the enum as its member name, so PDF goes out as the text PDF. The
        /// property is not nullable and has no Specified flag, so it is always sent; a new request
        /// sends XML, the member with value 0, unless changed.
        /// </summary>
        public INVOICE_CONTENT_TYPE INVOICE_CONTENT_TYPE { get; set; }
    }

    /// <summary>
    /// Each date is sent only while its Specified flag is set and null strings are left out, so
    /// only the criteria a caller fills appear in the request.
    /// </summary>
    public class GetInvoiceRequestINVOICE_SEARCH_KEY
    {
        public string ID { get; set; }
        public string UUID { get; set; }
        public DateTime START_DATE { get; set; }
        [XmlIgnore] public bool START_DATESpecified { get; set; }
        public DateTime END_DATE { get; set; }
        [XmlIgnore] public bool END_DATESpecified { get; set; }
        public DateTime CR_START_DATE { get; set; }
        [XmlIgnore] public bool CR_START_DATESpecified { get; set; }
        public DateTime CR_END_DATE { get; set; }
        [XmlIgnore] public bool CR_END_DATESpecified { get; set; }
        /// <summary>
        /// READ_INCLUDED false with READ_INCLUDEDSpecified true sends the value false; with the
        /// flag false nothing is sent, whatever READ_INCLUDED holds.
        /// </summary>
        public bool READ_INCLUDED { get; set; }
        [XmlIgnore] public bool READ_INCLUDEDSpecified { get; set; }
        public string DIRECTION { get; set; }
    }

    /// <summary>
    /// ID and UUID are attributes of the INVOICE element, while HEADER and CONTENT are child
    /// elements that are left out when null.
    /// </summary>
    public class INVOICE
    {
        [XmlAttribute] public string ID { get; set; }
        [XmlAttribute] public string UUID { get; set; }
        public INVOICEHEADER HEADER { get; set; }
        public base64Binary CONTENT { get; set; }
    }

    /// <summary>
    /// The DateTime and bool fields have no Specified flags, so they are always written; when read,
    /// an absent date stays DateTime.MinValue and an absent flag stays false.
    /// </summary>
    public class INVOICEHEADER
    {
        public string SENDER { get; set; }
        public string RECEIVER { get; set; }
        public string SUPPLIER { get; set; }
        public string CUSTOMER { get; set; }
        public DateTime ISSUE_DATE { get; set; }
        public AmountType PAYABLE_AMOUNT { get; set; }
        public string FROM { get; set; }
        public string TO { get; set; }
        public string PROFILEID { get; set; }
        public string INVOICE_TYPE { get; set; }
        public string STATUS { get; set; }
        public string STATUS_DESCRIPTION { get; set; }
        public string RESPONSE_DESCRIPTION { get; set; }
        public DateTime CDATE { get; set; }
        public string ENVELOPE_IDENTIFIER { get; set; }
        public string INVOICE_SEND_TYPE { get; set; }
        public DateTime EARCHIVE_REPORT_SENDDATE { get; set; }
        public DateTime CANCEL_EARCHIVE_REPORT_SENDDATE { get; set; }
        public bool EARCHIVE { get; set; }
        public string MOBILE { get; set; }
        public bool MARKED { get; set; }
    }

    /// <summary>
    /// Not the UBL AmountType of the Invoice namespace, though it has the same name and shape; code
    /// that imports both namespaces has to qualify the name.
    /// </summary>
    public class AmountType
    {
        [XmlAttribute] public string currencyID { get; set; }
        [XmlText] public decimal Value { get; set; }
    }

    public class base64Binary
    {
        [XmlAttribute] public string contentType { get; set; }
        /// <summary>
        /// XmlSerializer writes a byte array as base64 text, so Value holds raw bytes in memory and
        /// base64 only on the wire, with contentType as an attribute beside it.
        /// </summary>
        [XmlText] public byte[] Value { get; set; }
    }

    public class GetEnvelopeRequest : REQUEST
    {
        public string UUID { get; set; }
    }

    public class InvoiceEnvelopeActivityListEntity
    {
        public int EnvelopeStatus { get; set; }
    }

    public class CheckCounterRequest : REQUEST
    {
    }

    public class CheckCounterResponse : RESPONSE
    {
        public int COUNTER_LEFT { get; set; }
    }

    public class GetInvoiceStatusRequest : REQUEST
    {
        /// <summary>
        /// A single INVOICE, not an array, so each call asks about one invoice.
        /// </summary>
        public INVOICE INVOICE { get; set; }
    }

    public class GetInvoiceStatusResponse : RESPONSE
    {
        public INVOICE_STATUS INVOICE_STATUS { get; set; }
    }

    public class INVOICE_STATUS
    {
        public string STATUS { get; set; }
        public string STATUS_DESCRIPTION { get; set; }
        /// <summary>
        /// An int with no Specified flag, so an absent code reads as 0, the same as a returned 0.
        /// </summary>
        public int GIB_STATUS_CODE { get; set; }
    }

    public class GetInvoiceSerialRequest : REQUEST
    {
        public string INVOICESERIALCODE { get; set; }
        public string INVOICESENDTYPE { get; set; }
        /// <summary>
        /// A non-nullable int that is always sent, so an unset YEAR goes out as 0.
        /// </summary>
        public int YEAR { get; set; }
    }

    public class GetInvoiceSerialResponse : RESPONSE
    {
        /// <summary>
        /// The property is named Items, but XmlElement maps it to the repeated INVOICESERIAL
        /// elements, flattened without a wrapper.
        /// </summary>
        [XmlElement("INVOICESERIAL")] public INVOICESERIAL[] Items { get; set; }
    }

    public class INVOICESERIAL
    {
        public string INVOICESERIALCODE { get; set; }
        /// <summary>
        /// The property name is spelled with a dotted capital İ; the XmlElement attribute keeps the
        /// element name INVOICESENDTYPE regardless, and code must use the property name exactly as
        /// spelled.
        /// </summary>
        [XmlElement("INVOICESENDTYPE")] public string INVOİCESENDTYPE { get; set; }
        public int LASTSERIALUSED { get; set; }
    }

    /// <summary>
    /// Elements go out in the order STATUS, then every INVOICE, then every DESCRIPTION, with each
    /// array flattened under the request.
    /// </summary>
    public class SendInvoiceResponseWithServerSignRequest : REQUEST
    {
        public string STATUS { get; set; }
        [XmlElement("INVOICE")] public INVOICE[] INVOICE { get; set; }
        [XmlElement("DESCRIPTION")] public string[] DESCRIPTION { get; set; }
    }

    public class SendInvoiceResponseWithServerSignResponse : RESPONSE
    {
    }

    public enum MarkInvoiceRequestMARKValue
    {
        Y,
        N
    }

    public class MarkInvoiceRequest : REQUEST
    {
        public MarkInvoiceRequestMARK MARK { get; set; }
    }

    public class MarkInvoiceRequestMARK
    {
        [XmlElement("INVOICE")] public INVOICE[] INVOICE { get; set; }
        /// <summary>
        /// The mark value is an attribute of MARK, written as Y or N, and the invoices it applies
        /// to are flattened INVOICE children.
        /// </summary>
        [XmlAttribute] public MarkInvoiceRequestMARKValue value { get; set; }
        /// <summary>
        /// The value attribute is written only while this flag is true; setting value to N and
        /// leaving the flag false sends MARK with no value attribute.
        /// </summary>
        [XmlIgnore] public bool valueSpecified { get; set; }
    }

    public class MarkInvoiceResponse : RESPONSE
    {
    }
}
