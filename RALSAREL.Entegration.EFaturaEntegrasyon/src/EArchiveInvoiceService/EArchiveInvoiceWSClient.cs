// Message contracts of the Kolaysoft e-archive SOAP service (EArchiveInvoiceWS), the client that
// KolaysoftEArchivePort uses and the data types it reads. Operations it does not call carry no
// parameters here.
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService
{
    public class EArchiveInvoiceWSClient : ClientBase<EArchiveInvoiceWS>
    {
        /// <summary>
        /// With no arguments, ClientBase reads the binding and address from the endpoint configured
        /// for the EArchiveInvoiceWS contract in the application's configuration file. Construction
        /// throws InvalidOperationException when no such endpoint is configured, or when more than
        /// one is.
        /// </summary>
        public EArchiveInvoiceWSClient()
        {
        }

        /// <summary>
        /// Needs no configuration entry, because binding and address come from code. Settings such
        /// as message size limits or security have to be set on the binding before it is passed in,
        /// since the channel is built from it.
        /// </summary>
        public EArchiveInvoiceWSClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        /// <summary>
        /// The list goes out as repeated inputDocumentList elements directly inside the sendInvoice
        /// wrapper, with no enclosing list element. A null array sends the wrapper alone.
        /// updateInvoice below builds the same body under a different wrapper name.
        /// </summary>
        public EntResponse[] sendInvoice(InputDocument[] inputDocumentList) => Channel.sendInvoice(new sendInvoiceRequest { inputDocumentList = inputDocumentList }).@return;
        public EntResponse[] updateInvoice(InputDocument[] inputDocumentList) => Channel.updateInvoice(new updateInvoiceRequest { inputDocumentList = inputDocumentList }).@return;
        /// <summary>
        /// All three arguments are sent as text exactly as passed. cancelDate must therefore
        /// already be in the form the service reads, because nothing here parses or formats it. A
        /// null argument is left out of the message.
        /// </summary>
        public EntResponse cancelInvoice(string invoiceUuid, string cancelReason, string cancelDate) => Channel.cancelInvoice(new cancelInvoiceRequest { invoiceUuid = invoiceUuid, cancelReason = cancelReason, cancelDate = cancelDate }).@return;
        /// <summary>
        /// sourceId is written first, then one documentIdPrefix element per array item in array
        /// order.
        /// </summary>
        public DocumentQueryResponse GetLastInvoiceIdAndDate(string sourceId, string[] documentIdPrefix) => Channel.GetLastInvoiceIdAndDate(new GetLastInvoiceIdAndDateRequest { sourceId = sourceId, documentIdPrefix = documentIdPrefix }).@return;
        /// <summary>
        /// paramType, parameter and withXML are sent unchanged in that order. withXML is typed as a
        /// string, so nothing here limits it to true or false.
        /// </summary>
        public DocumentQueryResponse QueryInvoice(string paramType, string parameter, string withXML) => Channel.QueryInvoice(new QueryInvoiceRequest { paramType = paramType, parameter = parameter, withXML = withXML }).@return;
        /// <summary>
        /// Takes the same four strings as QueryInvoicesWithDocumentDate below. Only the request
        /// contract differs, and with it the operation the service receives. The dates and
        /// minRecordId are passed through as given text, with no parsing or range check.
        /// </summary>
        public DocumentQueryResponse QueryInvoicesWithReceivedDate(string startDate, string endDate, string withXML, string minRecordId) => Channel.QueryInvoicesWithReceivedDate(new QueryInvoicesWithReceivedDateRequest { startDate = startDate, endDate = endDate, withXML = withXML, minRecordId = minRecordId }).@return;
        public DocumentQueryResponse QueryInvoicesWithDocumentDate(string startDate, string endDate, string withXML, string minRecordId) => Channel.QueryInvoicesWithDocumentDate(new QueryInvoicesWithDocumentDateRequest { startDate = startDate, endDate = endDate, withXML = withXML, minRecordId = minRecordId }).@return;
        /// <summary>
        /// The request contract has no members, so this call sends just an empty getPrefixList
        /// wrapper element.
        /// </summary>
        public DocumentQueryResponse getPrefixList() => Channel.getPrefixList(new getPrefixListRequest {  }).@return;
    }

    /// <summary>
    /// IsWrapped makes the SOAP body a single sendInvoice element in the service's namespace. The
    /// members are declared with an empty namespace and unqualified form, so they are written as
    /// children without a namespace. The wrapper name and child names are what the service matches
    /// on, so renaming either stops the request from being recognised.
    /// </summary>
    [MessageContract(WrapperName = "sendInvoice", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)]
    public class sendInvoiceRequest
    {
        /// <summary>
        /// XmlElement on an array, rather than XmlArray, writes each item as its own
        /// inputDocumentList element instead of nesting the items in one container.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement("inputDocumentList", Form = XmlSchemaForm.Unqualified)]
        public InputDocument[] inputDocumentList;
    }

    [MessageContract(WrapperName = "sendInvoiceResponse", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)]
    public class sendInvoiceResponse
    {
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public EntResponse[] @return;
    }

    /// <summary>
    /// Memberless pairs. Sending one would carry only its empty wrapper element, and the client
    /// class above builds none of those declared here.
    /// </summary>
    [MessageContract(WrapperName = "sendSignedInvoice", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class sendSignedInvoiceRequest { }
    [MessageContract(WrapperName = "sendSignedInvoiceResponse", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class sendSignedInvoiceResponse { }
    [MessageContract(WrapperName = "sendInvoiceWithoutId", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class sendInvoiceWithoutIdRequest { }
    [MessageContract(WrapperName = "sendInvoiceWithoutIdResponse", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class sendInvoiceWithoutIdResponse { }
    [MessageContract(WrapperName = "sendInvoiceWithoutIdAndUuid", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class sendInvoiceWithoutIdAndUuidRequest { }
    [MessageContract(WrapperName = "sendInvoiceWithoutIdAndUuidResponse", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class sendInvoiceWithoutIdAndUuidResponse { }
    [MessageContract(WrapperName = "sendAndApproveInvoice", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class sendAndApproveInvoiceRequest { }
    [MessageContract(WrapperName = "sendAndApproveInvoiceResponse", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class sendAndApproveInvoiceResponse { }
    [MessageContract(WrapperName = "sendZReport", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class sendZReportRequest { }
    [MessageContract(WrapperName = "sendZReportResponse", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class sendZReportResponse { }
    /// <summary>
    /// Same body shape as sendInvoiceRequest. The wrapper name alone tells the service which
    /// operation is meant.
    /// </summary>
    [MessageContract(WrapperName = "updateInvoice", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)]
    public class updateInvoiceRequest
    {
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement("inputDocumentList", Form = XmlSchemaForm.Unqualified)]
        public InputDocument[] inputDocumentList;
    }

    [MessageContract(WrapperName = "updateInvoiceResponse", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)]
    public class updateInvoiceResponse
    {
        /// <summary>
        /// Same reply shape as sendInvoiceResponse, read under the updateInvoiceResponse wrapper.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public EntResponse[] @return;
    }

    [MessageContract(WrapperName = "cancelInvoice", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)]
    public class cancelInvoiceRequest
    {
        /// <summary>
        /// The Order values 0, 1 and 2 fix the body sequence as invoiceUuid, cancelReason,
        /// cancelDate. Changing an Order value changes the element order the service receives.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement("invoiceUuid", Form = XmlSchemaForm.Unqualified)]
        public string invoiceUuid;
        [MessageBodyMember(Namespace = "", Order = 1)]
        [XmlElement("cancelReason", Form = XmlSchemaForm.Unqualified)]
        public string cancelReason;
        [MessageBodyMember(Namespace = "", Order = 2)]
        [XmlElement("cancelDate", Form = XmlSchemaForm.Unqualified)]
        public string cancelDate;
    }

    [MessageContract(WrapperName = "cancelInvoiceResponse", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)]
    public class cancelInvoiceResponse
    {
        /// <summary>
        /// A single EntResponse rather than an array, since a cancelInvoice call names just one
        /// invoice by invoiceUuid.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public EntResponse @return;
    }

    /// <summary>
    /// The objectInvoice pair has no members, and the client does not use it.
    /// </summary>
    [MessageContract(WrapperName = "objectInvoice", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class objectInvoiceRequest { }
    [MessageContract(WrapperName = "objectInvoiceResponse", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class objectInvoiceResponse { }
    [MessageContract(WrapperName = "QueryInvoice", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)]
    public class QueryInvoiceRequest
    {
        /// <summary>
        /// The body is written as paramType, parameter and withXML, in Order 0 to 2, each
        /// unqualified and without a namespace.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement("paramType", Form = XmlSchemaForm.Unqualified)]
        public string paramType;
        [MessageBodyMember(Namespace = "", Order = 1)]
        [XmlElement("parameter", Form = XmlSchemaForm.Unqualified)]
        public string parameter;
        [MessageBodyMember(Namespace = "", Order = 2)]
        [XmlElement("withXML", Form = XmlSchemaForm.Unqualified)]
        public string withXML;
    }

    [MessageContract(WrapperName = "QueryInvoiceResponse", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)]
    public class QueryInvoiceResponse
    {
        /// <summary>
        /// Read back as a DocumentQueryResponse, which QueryInvoice returns to its caller as is.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public DocumentQueryResponse @return;
    }

    /// <summary>
    /// Memberless pairs for query variants that the client does not expose.
    /// </summary>
    [MessageContract(WrapperName = "QueryArchivedInvoice", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class QueryArchivedInvoiceRequest { }
    [MessageContract(WrapperName = "QueryArchivedInvoiceResponse", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class QueryArchivedInvoiceResponse { }
    [MessageContract(WrapperName = "QueryInvoiceWithLocalId", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class QueryInvoiceWithLocalIdRequest { }
    [MessageContract(WrapperName = "QueryInvoiceWithLocalIdResponse", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class QueryInvoiceWithLocalIdResponse { }
    [MessageContract(WrapperName = "QueryInvoiceWithReferenceCode", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class QueryInvoiceWithReferenceCodeRequest { }
    [MessageContract(WrapperName = "QueryInvoiceWithReferenceCodeResponse", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class QueryInvoiceWithReferenceCodeResponse { }
    [MessageContract(WrapperName = "QueryInvoicesWithReceivedDate", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)]
    public class QueryInvoicesWithReceivedDateRequest
    {
        /// <summary>
        /// startDate and endDate are plain strings, so their date format is whatever the caller
        /// supplies.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement("startDate", Form = XmlSchemaForm.Unqualified)]
        public string startDate;
        [MessageBodyMember(Namespace = "", Order = 1)]
        [XmlElement("endDate", Form = XmlSchemaForm.Unqualified)]
        public string endDate;
        [MessageBodyMember(Namespace = "", Order = 2)]
        [XmlElement("withXML", Form = XmlSchemaForm.Unqualified)]
        public string withXML;
        /// <summary>
        /// minRecordId is a string like the dates, so it is passed through without any numeric
        /// check. An empty or null value is sent as is or left out.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 3)]
        [XmlElement("minRecordId", Form = XmlSchemaForm.Unqualified)]
        public string minRecordId;
    }

    [MessageContract(WrapperName = "QueryInvoicesWithReceivedDateResponse", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)]
    public class QueryInvoicesWithReceivedDateResponse
    {
        /// <summary>
        /// The reply is read from the QueryInvoicesWithReceivedDateResponse wrapper into the shared
        /// DocumentQueryResponse type.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public DocumentQueryResponse @return;
    }

    /// <summary>
    /// The search-parameter variant has no members here, and the client offers only the plain date
    /// query.
    /// </summary>
    [MessageContract(WrapperName = "QueryInvoicesWithReceivedDateWithSearchParams", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class QueryInvoicesWithReceivedDateWithSearchParamsRequest { }
    [MessageContract(WrapperName = "QueryInvoicesWithReceivedDateWithSearchParamsResponse", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class QueryInvoicesWithReceivedDateWithSearchParamsResponse { }
    /// <summary>
    /// Member for member the same as QueryInvoicesWithReceivedDateRequest. The separate wrapper
    /// name is what routes the call to the document-date operation.
    /// </summary>
    [MessageContract(WrapperName = "QueryInvoicesWithDocumentDate", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)]
    public class QueryInvoicesWithDocumentDateRequest
    {
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement("startDate", Form = XmlSchemaForm.Unqualified)]
        public string startDate;
        [MessageBodyMember(Namespace = "", Order = 1)]
        [XmlElement("endDate", Form = XmlSchemaForm.Unqualified)]
        public string endDate;
        [MessageBodyMember(Namespace = "", Order = 2)]
        [XmlElement("withXML", Form = XmlSchemaForm.Unqualified)]
        public string withXML;
        [MessageBodyMember(Namespace = "", Order = 3)]
        [XmlElement("minRecordId", Form = XmlSchemaForm.Unqualified)]
        public string minRecordId;
    }

    [MessageContract(WrapperName = "QueryInvoicesWithDocumentDateResponse", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)]
    public class QueryInvoicesWithDocumentDateResponse
    {
        /// <summary>
        /// Shares the DocumentQueryResponse result type with the other query replies, so callers
        /// handle both date queries alike.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public DocumentQueryResponse @return;
    }

    /// <summary>
    /// Memberless pairs that the client does not call: search parameters, archived invoices and
    /// queries by a list of identifiers.
    /// </summary>
    [MessageContract(WrapperName = "QueryInvoicesWithDocumentDateAndSearchParams", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class QueryInvoicesWithDocumentDateAndSearchParamsRequest { }
    [MessageContract(WrapperName = "QueryInvoicesWithDocumentDateAndSearchParamsResponse", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class QueryInvoicesWithDocumentDateAndSearchParamsResponse { }
    [MessageContract(WrapperName = "QueryArchivedInvoicesWithDocumentDate", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class QueryArchivedInvoicesWithDocumentDateRequest { }
    [MessageContract(WrapperName = "QueryArchivedInvoicesWithDocumentDateResponse", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class QueryArchivedInvoicesWithDocumentDateResponse { }
    [MessageContract(WrapperName = "QueryInvoicesWithGUIDList", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class QueryInvoicesWithGUIDListRequest { }
    [MessageContract(WrapperName = "QueryInvoicesWithGUIDListResponse", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class QueryInvoicesWithGUIDListResponse { }
    [MessageContract(WrapperName = "GetLastInvoiceIdAndDate", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)]
    public class GetLastInvoiceIdAndDateRequest
    {
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement("sourceId", Form = XmlSchemaForm.Unqualified)]
        public string sourceId;
        /// <summary>
        /// With a null array no documentIdPrefix element is written, and the message carries
        /// sourceId alone.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 1)]
        [XmlElement("documentIdPrefix", Form = XmlSchemaForm.Unqualified)]
        public string[] documentIdPrefix;
    }

    [MessageContract(WrapperName = "GetLastInvoiceIdAndDateResponse", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)]
    public class GetLastInvoiceIdAndDateResponse
    {
        /// <summary>
        /// The reply reuses DocumentQueryResponse. How the last id and date appear in it depends on
        /// the service, and nothing here extracts them.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public DocumentQueryResponse @return;
    }

    /// <summary>
    /// Memberless pairs for operations the client does not call.
    /// </summary>
    [MessageContract(WrapperName = "controlInvoiceXML", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class controlInvoiceXMLRequest { }
    [MessageContract(WrapperName = "controlInvoiceXMLResponse", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class controlInvoiceXMLResponse { }
    [MessageContract(WrapperName = "setEmailSent", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class setEmailSentRequest { }
    [MessageContract(WrapperName = "setEmailSentResponse", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class setEmailSentResponse { }
    [MessageContract(WrapperName = "getCustomerCreditCount", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class getCustomerCreditCountRequest { }
    [MessageContract(WrapperName = "getCustomerCreditCountResponse", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class getCustomerCreditCountResponse { }
    [MessageContract(WrapperName = "getCustomerCreditSpace", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class getCustomerCreditSpaceRequest { }
    [MessageContract(WrapperName = "getCustomerCreditSpaceResponse", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class getCustomerCreditSpaceResponse { }
    [MessageContract(WrapperName = "isEFaturaUser", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class isEFaturaUserRequest { }
    [MessageContract(WrapperName = "isEFaturaUserResponse", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class isEFaturaUserResponse { }
    [MessageContract(WrapperName = "setDocumentFlag", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class setDocumentFlagRequest { }
    [MessageContract(WrapperName = "setDocumentFlagResponse", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class setDocumentFlagResponse { }
    [MessageContract(WrapperName = "getCreditActionsforCustomer", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class getCreditActionsforCustomerRequest { }
    [MessageContract(WrapperName = "getCreditActionsforCustomerResponse", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class getCreditActionsforCustomerResponse { }
    /// <summary>
    /// Has no members but is still built by getPrefixList, so that request is only the empty
    /// wrapper element.
    /// </summary>
    [MessageContract(WrapperName = "getPrefixList", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class getPrefixListRequest { }
    [MessageContract(WrapperName = "getPrefixListResponse", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)]
    public class getPrefixListResponse
    {
        /// <summary>
        /// Unlike the memberless pairs, this reply declares a return member. That is what lets
        /// getPrefixList read a DocumentQueryResponse out of the body.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public DocumentQueryResponse @return;
    }

    /// <summary>
    /// The remaining memberless pairs, none of which the client class above uses.
    /// </summary>
    [MessageContract(WrapperName = "getNewUUID", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class getNewUUIDRequest { }
    [MessageContract(WrapperName = "getNewUUIDResponse", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class getNewUUIDResponse { }
    [MessageContract(WrapperName = "GetXsltList", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class GetXsltListRequest { }
    [MessageContract(WrapperName = "GetXsltListResponse", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class GetXsltListResponse { }
    [MessageContract(WrapperName = "GetEAInvoiceStatusWithLogs", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class GetEAInvoiceStatusWithLogsRequest { }
    [MessageContract(WrapperName = "GetEAInvoiceStatusWithLogsResponse", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class GetEAInvoiceStatusWithLogsResponse { }
    [MessageContract(WrapperName = "ResendNotification", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class ResendNotificationRequest { }
    [MessageContract(WrapperName = "ResendNotificationResponse", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class ResendNotificationResponse { }
    [MessageContract(WrapperName = "UploadXslt", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class UploadXsltRequest { }
    [MessageContract(WrapperName = "UploadXsltResponse", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class UploadXsltResponse { }
    [MessageContract(WrapperName = "DeleteXslt", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class DeleteXsltRequest { }
    [MessageContract(WrapperName = "DeleteXsltResponse", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class DeleteXsltResponse { }
    [MessageContract(WrapperName = "UpdateXslt", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class UpdateXsltRequest { }
    [MessageContract(WrapperName = "UpdateXsltResponse", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class UpdateXsltResponse { }
    [MessageContract(WrapperName = "GetDraftDocumentPreview", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class GetDraftDocumentPreviewRequest { }
    [MessageContract(WrapperName = "GetDraftDocumentPreviewResponse", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class GetDraftDocumentPreviewResponse { }
    [MessageContract(WrapperName = "addPrefixList", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class addPrefixListRequest { }
    [MessageContract(WrapperName = "addPrefixListResponse", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class addPrefixListResponse { }
    [MessageContract(WrapperName = "setPrefixStatusList", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class setPrefixStatusListRequest { }
    [MessageContract(WrapperName = "setPrefixStatusListResponse", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class setPrefixStatusListResponse { }
    [MessageContract(WrapperName = "SetDefaultXslt", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class SetDefaultXsltRequest { }
    [MessageContract(WrapperName = "SetDefaultXsltResponse", WrapperNamespace = "http://earchiveinvoiceservice.entegrator.com/", IsWrapped = true)] public class SetDefaultXsltResponse { }

    /// <summary>
    /// Adds no members. Deriving gives the inherited InvoiceService.InputDocument shape an XML type
    /// in the e-archive service's namespace. sendInvoice and updateInvoice take arrays of this
    /// class, so an instance of the base type does not convert and must be built as this type
    /// before it can be sent.
    /// </summary>
    [XmlType(Namespace = "http://earchiveinvoiceservice.entegrator.com/")]
    public class InputDocument : InvoiceService.InputDocument
    {
    }

    /// <summary>
    /// Replies are deserialized into this type. Because it derives from InvoiceService.EntResponse,
    /// the results can be handled through that base type.
    /// </summary>
    [XmlType(Namespace = "http://earchiveinvoiceservice.entegrator.com/")]
    public class EntResponse : InvoiceService.EntResponse
    {
    }

    /// <summary>
    /// Derives from QueryDocumentService.ResponseDocument and adds nothing. Documents read here can
    /// therefore be passed wherever that base type is expected.
    /// </summary>
    [XmlType(Namespace = "http://earchiveinvoiceservice.entegrator.com/")]
    public class ResponseDocument : QueryDocumentService.ResponseDocument
    {
    }

    /// <summary>
    /// Unlike the three types above, this is a standalone class. It is the shared result of every
    /// query operation here, of GetLastInvoiceIdAndDate and of getPrefixList.
    /// </summary>
    [XmlType(Namespace = "http://earchiveinvoiceservice.entegrator.com/")]
    public class DocumentQueryResponse
    {
        /// <summary>
        /// An int, so it always has a value. If the reply omits the element, it reads as 0, and no
        /// range is checked here.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int queryState { get; set; }
        /// <summary>
        /// A string that is null when the reply carries no stateExplanation element.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string stateExplanation { get; set; }
        /// <summary>
        /// Each ResponseDocument arrives as its own documents element directly under the response,
        /// not inside a container element.
        /// </summary>
        [XmlElement("documents", Form = XmlSchemaForm.Unqualified)] public ResponseDocument[] documents { get; set; }
    }
}
