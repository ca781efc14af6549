// Kolaysoft e-invoice SOAP service (InvoiceWS) as EInvoiceKolaySoftService and KolaysoftEInvoicePort
// call it: the called operations and the data types they read or fill.
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace RALSAREL.Entegration.EFaturaEntegrasyon.InvoiceService
{
    /// <summary>
    /// ConfigurationName is the key the parameterless client constructor uses to find its endpoint
    /// in application configuration. XmlSerializerFormat makes WCF use XmlSerializer for message
    /// bodies, and SupportFaults extends that to fault details, so the XmlElement and XmlType
    /// attributes on the types below decide the wire format.
    /// </summary>
    [ServiceContract(Namespace = "http://invoiceservice.entegrator.com/", ConfigurationName = "InvoiceService.InvoiceWS")]
    [XmlSerializerFormat(SupportFaults = true)]
    public interface InvoiceWS
    {
        /// <summary>
        /// Every operation here sends an empty SOAP action, accepts any reply action and expects
        /// the response element to be named "return". Unqualified parameters are written without a
        /// namespace, so each parameter name must match the service's element name exactly.
        /// </summary>
        [OperationContract(Action = "", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "return")]
        EntResponse[] sendInvoice([XmlElement(Form = XmlSchemaForm.Unqualified)] InputDocument[] inputDocumentList);

        /// <summary>
        /// Takes the same batch shape as sendInvoice: an array of documents in, an array of
        /// responses back.
        /// </summary>
        [OperationContract(Action = "", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "return")]
        EntResponse[] updateInvoice([XmlElement(Form = XmlSchemaForm.Unqualified)] InputDocument[] inputDocumentList);

        /// <summary>
        /// Cancels by document UUID alone and returns one response rather than an array.
        /// </summary>
        [OperationContract(Action = "", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "return")]
        EntResponse cancelInvoice([XmlElement(Form = XmlSchemaForm.Unqualified)] string invoiceUuid);

        [OperationContract(Action = "", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "return")]
        UserQueryResponse getCustomerGBList();

        /// <summary>
        /// The result carries remainCredit as a long beside the code and explanation strings.
        /// </summary>
        [OperationContract(Action = "", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "return")]
        CreditInfo getCustomerCreditCount([XmlElement(Form = XmlSchemaForm.Unqualified)] string vkn_tckn);

        /// <summary>
        /// flagSetter bundles direction, UUID, flag name and an integer value; the EFaturaYonu name
        /// and the EFaturaIsaret number are what the enums' comments say go into it.
        /// </summary>
        [OperationContract(Action = "", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "return")]
        EntResponse setDocumentFlag([XmlElement(Form = XmlSchemaForm.Unqualified)] flagSetter flagSetter);

        /// <summary>
        /// responseCode is a string, so the application response goes out by name, KABUL or RED
        /// from EFaturaTicariIslemTuru, not by its number.
        /// </summary>
        [OperationContract(Action = "", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "return")]
        EntResponse sendAppResponse([XmlElement(Form = XmlSchemaForm.Unqualified)] string documentUUID, [XmlElement(Form = XmlSchemaForm.Unqualified)] string responseCode, [XmlElement(Form = XmlSchemaForm.Unqualified)] string explanation);

        /// <summary>
        /// previewType is a string holding an EFaturaIcerikTipi name, and the rendered bytes come
        /// back in EntResponse.content.
        /// </summary>
        [OperationContract(Action = "", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "return")]
        EntResponse GetDraftDocumentPreview([XmlElement(Form = XmlSchemaForm.Unqualified)] string xmlContent, [XmlElement(Form = XmlSchemaForm.Unqualified)] string previewType, [XmlElement(Form = XmlSchemaForm.Unqualified)] bool addDraftWatermark);

        /// <summary>
        /// Takes no arguments and returns the document-list response shape rather than a plain list
        /// of strings.
        /// </summary>
        [OperationContract(Action = "", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "return")]
        DocumentQueryResponse getPrefixList();
    }

    /// <summary>
    /// Each member forwards straight to ClientBase.Channel with no retry or translation, so SOAP
    /// faults and communication exceptions reach the caller unchanged.
    /// </summary>
    public class InvoiceWSClient : ClientBase<InvoiceWS>, InvoiceWS
    {
        /// <summary>
        /// Reads binding and address from the configured endpoint for InvoiceService.InvoiceWS; WCF
        /// throws here if no matching endpoint is configured.
        /// </summary>
        public InvoiceWSClient()
        {
        }

        /// <summary>
        /// Builds the proxy from a binding and address supplied in code, without reading
        /// configuration.
        /// </summary>
        public InvoiceWSClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        /// <summary>
        /// The channel is opened automatically by ClientBase on the first call through any of these
        /// members.
        /// </summary>
        public EntResponse[] sendInvoice(InputDocument[] inputDocumentList) => Channel.sendInvoice(inputDocumentList);
        public EntResponse[] updateInvoice(InputDocument[] inputDocumentList) => Channel.updateInvoice(inputDocumentList);
        public EntResponse cancelInvoice(string invoiceUuid) => Channel.cancelInvoice(invoiceUuid);
        public UserQueryResponse getCustomerGBList() => Channel.getCustomerGBList();
        public CreditInfo getCustomerCreditCount(string vkn_tckn) => Channel.getCustomerCreditCount(vkn_tckn);
        public EntResponse setDocumentFlag(flagSetter flagSetter) => Channel.setDocumentFlag(flagSetter);
        public EntResponse sendAppResponse(string documentUUID, string responseCode, string explanation) => Channel.sendAppResponse(documentUUID, responseCode, explanation);
        public EntResponse GetDraftDocumentPreview(string xmlContent, string previewType, bool addDraftWatermark) => Channel.GetDraftDocumentPreview(xmlContent, previewType, addDraftWatermark);
        public DocumentQueryResponse getPrefixList() => Channel.getPrefixList();
    }

    /// <summary>
    /// One outgoing invoice. Every field, the date included, is a string, so the caller formats the
    /// date itself and supplies the invoice XML as text in xmlContent.
    /// </summary>
    [XmlType(Namespace = "http://invoiceservice.entegrator.com/")]
    public class InputDocument
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string destinationUrn { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string documentDate { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string documentId { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string documentUUID { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string sourceUrn { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string xmlContent { get; set; }
    }

    /// <summary>
    /// Result of one call: code, cause and explanation, and the rendered document for previews.
    /// </summary>
    [XmlType(Namespace = "http://invoiceservice.entegrator.com/")]
    public class EntResponse
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string cause { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string code { get; set; }
        /// <summary>
        /// XmlSerializer decodes the base64 element into bytes; the property stays null when the
        /// element is absent.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified, DataType = "base64Binary")] public byte[] content { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string explanation { get; set; }
    }

    [XmlType(Namespace = "http://invoiceservice.entegrator.com/")]
    public class CreditInfo
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string code { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string explanation { get; set; }
        /// <summary>
        /// Absent from the reply, this stays 0 and cannot be told apart from a real zero balance.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public long remainCredit { get; set; }
    }

    [XmlType(Namespace = "http://invoiceservice.entegrator.com/")]
    public class flagSetter
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string document_direction { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string document_uuid { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string flag_name { get; set; }
        /// <summary>
        /// An int, matching the numeric EFaturaIsaret values 0 and 1.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int flag_value { get; set; }
    }

    [XmlType(Namespace = "http://invoiceservice.entegrator.com/")]
    public class ResponseUser
    {
        /// <summary>
        /// Only etiket is bound; XmlSerializer skips any other element of a user entry.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string etiket { get; set; }
    }

    [XmlType(Namespace = "http://invoiceservice.entegrator.com/")]
    public class UserQueryResponse
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int queryState { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string stateExplanation { get; set; }
        /// <summary>
        /// XmlElement on an array means repeated users elements with no wrapper. Unlike the query
        /// service's UserQueryResponse, this one has no userCount, so such an element would be
        /// skipped.
        /// </summary>
        [XmlElement("users", Form = XmlSchemaForm.Unqualified)] public ResponseUser[] users { get; set; }
    }

    /// <summary>
    /// Inherits every field of the query service's record, so documents from either service can be
    /// handled as QueryDocumentService.ResponseDocument; only the XML type namespace differs.
    /// </summary>
    [XmlType(Namespace = "http://invoiceservice.entegrator.com/")]
    public class ResponseDocument : QueryDocumentService.ResponseDocument
    {
    }

    [XmlType(Namespace = "http://invoiceservice.entegrator.com/")]
    public class DocumentQueryResponse
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int queryState { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string stateExplanation { get; set; }
        /// <summary>
        /// Repeated documents elements, each deserialized as this namespace's ResponseDocument
        /// subtype.
        /// </summary>
        [XmlElement("documents", Form = XmlSchemaForm.Unqualified)] public ResponseDocument[] documents { get; set; }
    }
}
