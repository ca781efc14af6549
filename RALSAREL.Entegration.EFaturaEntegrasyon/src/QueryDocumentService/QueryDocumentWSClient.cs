// Kolaysoft document query SOAP service (QueryDocumentWS) as EInvoiceKolaySoftService and
// KolaysoftEInvoicePort call it, and the document and user records it returns.
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace RALSAREL.Entegration.EFaturaEntegrasyon.QueryDocumentService
{
    /// <summary>
    /// XmlSerializerFormat on the contract and on each operation means the property attributes
    /// below set the wire names. ConfigurationName is the endpoint key the parameterless client
    /// reads from configuration.
    /// </summary>
    [ServiceContract(Namespace = "http://querydocumentservice.entegrator.com/", ConfigurationName = "QueryDocumentService.QueryDocumentWS")]
    [XmlSerializerFormat(SupportFaults = true)]
    public interface QueryDocumentWS
    {
        /// <summary>
        /// Uses the same calling convention as the invoice service: empty SOAP action, any reply
        /// action, a response element named "return" and unqualified parameter elements. Dates go
        /// as strings, so the caller must produce the format the service accepts.
        /// </summary>
        [OperationContract(Action = "", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "return")]
        UserQueryResponse QueryUsers([XmlElement(Form = XmlSchemaForm.Unqualified)] string startDate, [XmlElement(Form = XmlSchemaForm.Unqualified)] string finishDate, [XmlElement(Form = XmlSchemaForm.Unqualified)] string vkn_tckn);

        /// <summary>
        /// Needs only the tax number; the reply is the user list shape with etiket entries.
        /// </summary>
        [OperationContract(Action = "", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "return")]
        UserQueryResponse GetPKList([XmlElement(Form = XmlSchemaForm.Unqualified)] string vkn_tckn);

        /// <summary>
        /// documentIdPrefix is written as one repeated unqualified element per array entry, with no
        /// wrapper.
        /// </summary>
        [OperationContract(Action = "", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "return")]
        DocumentQueryResponse GetLastInvoiceIdAndDate([XmlElement(Form = XmlSchemaForm.Unqualified)] string sourceId, [XmlElement(Form = XmlSchemaForm.Unqualified)] string[] documentIdPrefix);

        /// <summary>
        /// Looks up inbox documents by a single parameter whose kind is named in paramType. withXML
        /// is a string, not a bool, so the caller sends it as text.
        /// </summary>
        [OperationContract(Action = "", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "return")]
        DocumentQueryResponse QueryInboxDocument([XmlElement(Form = XmlSchemaForm.Unqualified)] string paramType, [XmlElement(Form = XmlSchemaForm.Unqualified)] string parameter, [XmlElement(Form = XmlSchemaForm.Unqualified)] string withXML);

        /// <summary>
        /// Outbox counterpart of QueryInboxDocument, taking the same three string arguments.
        /// </summary>
        [OperationContract(Action = "", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "return")]
        DocumentQueryResponse QueryOutboxDocument([XmlElement(Form = XmlSchemaForm.Unqualified)] string paramType, [XmlElement(Form = XmlSchemaForm.Unqualified)] string parameter, [XmlElement(Form = XmlSchemaForm.Unqualified)] string withXML);

        /// <summary>
        /// Inbox query over a document-date range. queried and takenFromEntegrator take the
        /// EFaturaEntegratorSorguDurum and EFaturaKayitDurum names, and minRecordId is passed as a
        /// string, not a number.
        /// </summary>
        [OperationContract(Action = "", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "return")]
        DocumentQueryResponse QueryInboxDocumentsWithDocumentDate([XmlElement(Form = XmlSchemaForm.Unqualified)] string startDate, [XmlElement(Form = XmlSchemaForm.Unqualified)] string endDate, [XmlElement(Form = XmlSchemaForm.Unqualified)] string documentType, [XmlElement(Form = XmlSchemaForm.Unqualified)] string queried, [XmlElement(Form = XmlSchemaForm.Unqualified)] string withXML, [XmlElement(Form = XmlSchemaForm.Unqualified)] string takenFromEntegrator, [XmlElement(Form = XmlSchemaForm.Unqualified)] string minRecordId);

        /// <summary>
        /// Same seven arguments in the same order as the document-date inbox query, but filtered on
        /// the received date.
        /// </summary>
        [OperationContract(Action = "", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "return")]
        DocumentQueryResponse QueryInboxDocumentsWithReceivedDate([XmlElement(Form = XmlSchemaForm.Unqualified)] string startDate, [XmlElement(Form = XmlSchemaForm.Unqualified)] string endDate, [XmlElement(Form = XmlSchemaForm.Unqualified)] string documentType, [XmlElement(Form = XmlSchemaForm.Unqualified)] string queried, [XmlElement(Form = XmlSchemaForm.Unqualified)] string withXML, [XmlElement(Form = XmlSchemaForm.Unqualified)] string takenFromEntegrator, [XmlElement(Form = XmlSchemaForm.Unqualified)] string minRecordId);

        /// <summary>
        /// Outbox date queries have no takenFromEntegrator, so minRecordId is the sixth argument,
        /// not the seventh; copying an inbox call's argument list across would put values in the
        /// wrong slots.
        /// </summary>
        [OperationContract(Action = "", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "return")]
        DocumentQueryResponse QueryOutboxDocumentsWithDocumentDate([XmlElement(Form = XmlSchemaForm.Unqualified)] string startDate, [XmlElement(Form = XmlSchemaForm.Unqualified)] string endDate, [XmlElement(Form = XmlSchemaForm.Unqualified)] string documentType, [XmlElement(Form = XmlSchemaForm.Unqualified)] string queried, [XmlElement(Form = XmlSchemaForm.Unqualified)] string withXML, [XmlElement(Form = XmlSchemaForm.Unqualified)] string minRecordId);

        /// <summary>
        /// Received-date outbox variant with the same six parameters as
        /// QueryOutboxDocumentsWithDocumentDate.
        /// </summary>
        [OperationContract(Action = "", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "return")]
        DocumentQueryResponse QueryOutboxDocumentsWithReceivedDate([XmlElement(Form = XmlSchemaForm.Unqualified)] string startDate, [XmlElement(Form = XmlSchemaForm.Unqualified)] string endDate, [XmlElement(Form = XmlSchemaForm.Unqualified)] string documentType, [XmlElement(Form = XmlSchemaForm.Unqualified)] string queried, [XmlElement(Form = XmlSchemaForm.Unqualified)] string withXML, [XmlElement(Form = XmlSchemaForm.Unqualified)] string minRecordId);
    }

    /// <summary>
    /// Forwards each call unchanged to ClientBase.Channel, which opens on first use; faults and
    /// communication errors are thrown to the caller as they come.
    /// </summary>
    public class QueryDocumentWSClient : ClientBase<QueryDocumentWS>, QueryDocumentWS
    {
        /// <summary>
        /// Uses the configured endpoint for QueryDocumentService.QueryDocumentWS; WCF throws if
        /// none matches.
        /// </summary>
        public QueryDocumentWSClient()
        {
        }

        /// <summary>
        /// Builds from an explicit binding and address without touching configuration.
        /// </summary>
        public QueryDocumentWSClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        public UserQueryResponse QueryUsers(string startDate, string finishDate, string vkn_tckn) => Channel.QueryUsers(startDate, finishDate, vkn_tckn);
        public UserQueryResponse GetPKList(string vkn_tckn) => Channel.GetPKList(vkn_tckn);
        public DocumentQueryResponse GetLastInvoiceIdAndDate(string sourceId, string[] documentIdPrefix) => Channel.GetLastInvoiceIdAndDate(sourceId, documentIdPrefix);
        public DocumentQueryResponse QueryInboxDocument(string paramType, string parameter, string withXML) => Channel.QueryInboxDocument(paramType, parameter, withXML);
        public DocumentQueryResponse QueryOutboxDocument(string paramType, string parameter, string withXML) => Channel.QueryOutboxDocument(paramType, parameter, withXML);
        public DocumentQueryResponse QueryInboxDocumentsWithDocumentDate(string startDate, string endDate, string documentType, string queried, string withXML, string takenFromEntegrator, string minRecordId) => Channel.QueryInboxDocumentsWithDocumentDate(startDate, endDate, documentType, queried, withXML, takenFromEntegrator, minRecordId);
        public DocumentQueryResponse QueryInboxDocumentsWithReceivedDate(string startDate, string endDate, string documentType, string queried, string withXML, string takenFromEntegrator, string minRecordId) => Channel.QueryInboxDocumentsWithReceivedDate(startDate, endDate, documentType, queried, withXML, takenFromEntegrator, minRecordId);
        public DocumentQueryResponse QueryOutboxDocumentsWithDocumentDate(string startDate, string endDate, string documentType, string queried, string withXML, string minRecordId) => Channel.QueryOutboxDocumentsWithDocumentDate(startDate, endDate, documentType, queried, withXML, minRecordId);
        public DocumentQueryResponse QueryOutboxDocumentsWithReceivedDate(string startDate, string endDate, string documentType, string queried, string withXML, string minRecordId) => Channel.QueryOutboxDocumentsWithReceivedDate(startDate, endDate, documentType, queried, withXML, minRecordId);
    }

    /// <summary>
    /// Only etiket is bound; XmlSerializer skips any other element of a user entry.
    /// </summary>
    [XmlType(Namespace = "http://querydocumentservice.entegrator.com/")]
    public class ResponseUser
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string etiket { get; set; }
    }

    [XmlType(Namespace = "http://querydocumentservice.entegrator.com/")]
    public class UserQueryResponse
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int queryState { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string stateExplanation { get; set; }
        /// <summary>
        /// An int filled only from its own element; if that element is absent it stays 0 even when
        /// users holds entries.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int userCount { get; set; }
        /// <summary>
        /// Repeated users elements with no wrapper, each mapped to this namespace's ResponseUser.
        /// </summary>
        [XmlElement("users", Form = XmlSchemaForm.Unqualified)] public ResponseUser[] users { get; set; }
    }

    [XmlType(Namespace = "http://querydocumentservice.entegrator.com/")]
    public class DocumentQueryResponse
    {
        /// <summary>
        /// Query-level state, kept separate from each document's own state_code and
        /// state_explanation.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int queryState { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string stateExplanation { get; set; }
        /// <summary>
        /// Repeated documents elements with no wrapper, deserialized as this namespace's
        /// ResponseDocument.
        /// </summary>
        [XmlElement("documents", Form = XmlSchemaForm.Unqualified)] public ResponseDocument[] documents { get; set; }
    }

    /// <summary>
    /// One document as the Kolaysoft services return it; amounts, dates and flags are text.
    /// </summary>
    [XmlType(Namespace = "http://querydocumentservice.entegrator.com/")]
    public class ResponseDocument
    {
        /// <summary>
        /// Each element name is matched exactly, case and spelling included, so renaming a property
        /// here means it is no longer filled from the reply.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string document_uuid { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string document_id { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string envelope_uuid { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string document_profile { get; set; }
        /// <summary>
        /// Creation time and issue date arrive as strings; parsing them, and any time zone, is left
        /// to the caller.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string system_creation_time { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string document_issue_date { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string source_id { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string destination_id { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string source_urn { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string source_title { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string destination_title { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string destination_urn { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string currency_code { get; set; }
        /// <summary>
        /// invoice_total is text, so converting it to a number needs an explicit decimal separator
        /// and culture.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string invoice_total { get; set; }
        /// <summary>
        /// state_code is a string, unlike the integer queryState of the enclosing response.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string state_code { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string state_explanation { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string cause { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string content_type { get; set; }
        /// <summary>
        /// XmlSerializer decodes the base64 element into bytes, whose kind content_type names; the
        /// property is null when the element is absent.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified, DataType = "base64Binary")] public byte[] document_content { get; set; }
        /// <summary>
        /// emailSent is the only int field in this record; if its element is absent it reads as 0.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int emailSent { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string emailSentDate { get; set; }
        /// <summary>
        /// cancelled and cancel_date are text, not bool or DateTime.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string cancelled { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string cancel_date { get; set; }
        /// <summary>
        /// These link to another document by UUID and carry a response code, validation state and
        /// received date, all as strings.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string reference_document_uuid { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string response_document_uuid { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string response_code { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string response_validation_state { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string response_received_date { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string document_type_code { get; set; }
        /// <summary>
        /// Each notes element becomes one array entry, with no wrapper element.
        /// </summary>
        [XmlElement("notes", Form = XmlSchemaForm.Unqualified)] public string[] notes { get; set; }
        /// <summary>
        /// The amounts are strings; taxExlusiveAmount and suplierPersonName bind to exactly those
        /// element spellings.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string taxInclusiveAmount { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string taxExlusiveAmount { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string allowanceTotalAmount { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string lineExtensionAmount { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string suplierPersonName { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string supplierPersonMiddleName { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string supplierPersonFamilyName { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string customerPersonName { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string customerPersonMiddleName { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string customerPersonFamilyName { get; set; }
        /// <summary>
        /// is_read and the other is_ markers are strings, so callers compare text instead of
        /// testing a bool; is_archieved binds to that exact spelling.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string is_read { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string is_archieved { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string is_accounted { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string is_transferred { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string is_printed { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string local_id { get; set; }
        /// <summary>
        /// sendingType is plain text; nothing here maps it to an enum.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string sendingType { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string buyerCustomerPartyName { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string buyerCustomerPersonName { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string buyerCustomerPersonFamilyName { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string report_no { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string cancel_report_no { get; set; }
        /// <summary>
        /// reserved1 is bound like any other element; this code gives its content no meaning.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string reserved1 { get; set; }
    }
}
