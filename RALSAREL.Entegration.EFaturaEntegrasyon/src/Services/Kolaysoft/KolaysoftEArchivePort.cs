/*
 * Wraps a generated SOAP client for an e-archive invoice service behind the abstract Kolaysoft
 * port. It turns base-class calls into service requests, and service replies into EInvoiceStatus
 * values or RalsarelResponseDocument lists. Every method that calls the service opens an
 * OperationContextScope on the one shared client channel and calls SetAuthenticationHeader inside
 * it before the request. Send and update wrap a single document into a one-element array and map
 * the first reply's code to a status. Outbox queries convert the returned documents through
 * ConvertToEarsivRalsarelDocument, which derives each document's status with GetInvoiceStatus. The
 * inbox query overrides make no service call and return empty lists.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using RALSAREL.Entegration.EFaturaEntegrasyon.Models;
using RALSAREL.Common.Objects.Logs;
using System.Reflection;
using System.Linq;
using RALSAREL.Entegration.EFaturaEntegrasyon.EArchiveInvoiceService;

namespace RALSAREL.Entegration.EFaturaEntegrasyon.Services.Kolaysoft
{
    internal class KolaysoftEArchivePort : AbstractKolaysoftServicePort
    {
        /// <summary>
        /// State codes that GetInvoiceStatus maps to Isleniyor. Matching is an exact string
        /// comparison, so a value such as "010" or " 10" does not match.
        /// </summary>
        private static readonly List<string> ProcessingStatusCodes = new List<string>() { "0", "10", "15", "10000" };
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Success code for cancelInvoice replies only. Send and update replies are compared with
        /// the literal "000" instead.
        /// </summary>
        private const string EinvoiceServiceResponseOtherSuccess = "0";
        /// <summary>
        /// State code that GetInvoiceStatus maps to Imzalandi, once the document is known not to be
        /// cancelled and the code is not in ProcessingStatusCodes.
        /// </summary>
        public const string SuccessCode = "14000";

        /// <summary>
        /// A single client is created with the instance and shared by every service call in this
        /// class, so each OperationContextScope below is opened on this same InnerChannel.
        /// </summary>
        private EArchiveInvoiceWSClient eArchiveClient = new EArchiveInvoiceWSClient();

        /// <summary>
        /// Sends one invoice. It reports Isleniyor when the service answers "000", and otherwise
        /// Gonderilemedi with the service's code and explanation.
        /// </summary>
        internal override EInvoiceStatus CallSendInvoice(string documentId, string uuid, string xml, string documentDate, string sourceUrn, string destinationUrn)
        {
            log.Info("[CallSendInvoice] documentId:{0}, uuid:{1}, documentDate:{2}, sourceUrn:{3}, destinationUrn:{4}", documentId, uuid, documentDate, sourceUrn, destinationUrn);
            // This default is returned unchanged, with an empty code and explanation, when
            // documentId or uuid is null; no request is sent in that case.
            EInvoiceStatus result = EInvoiceStatus.GenerateInvoiceStatus(EInvoiceStatusEnum.Gonderilemedi, string.Empty, string.Empty);
            // The scope makes this channel's context the current one, so what
            // SetAuthenticationHeader places on it travels with the request made inside the block.
            // The header is set again for each call.
            using (new OperationContextScope(eArchiveClient.InnerChannel))
            {
                SetAuthenticationHeader();
                #region Parameter Checks
                if (documentId != null && uuid != null)
                {
                    #endregion

                    InputDocument[] inputDocs = new List<InputDocument>().ToArray();
                    // The service takes an array, but exactly one document is built from the
                    // arguments and sent.
                    InputDocument inputDoc = new InputDocument();
                    inputDoc.sourceUrn = sourceUrn;
                    inputDoc.destinationUrn = destinationUrn;
                    inputDoc.xmlContent = xml;
                    inputDoc.documentUUID = uuid;
                    inputDoc.documentId = documentId;
                    inputDoc.documentDate = documentDate;
                    List<InputDocument> documents = new List<InputDocument>();
                    documents.Add(inputDoc);
                    inputDocs = documents.ToArray();

                    EntResponse[] responses = eArchiveClient.sendInvoice(inputDocs);
                    // Only the first reply is read, which matches the single document that was
                    // sent.
                    EntResponse response = responses[0];

                    if (response.code.Equals("000"))
                    {
                        result = EInvoiceStatus.GenerateInvoiceStatus(EInvoiceStatusEnum.Isleniyor, response.code, response.explanation);
                    }
                    else
                    {
                        result = EInvoiceStatus.GenerateInvoiceStatus(EInvoiceStatusEnum.Gonderilemedi, response.code, response.explanation);
                        log.Error("[CallUpdateInvoice] Cevap Kodu:{0} Sonuc:{1} Aciklama:{2}", response.code, response.cause, response.explanation);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Follows the same flow as CallSendInvoice but goes through updateInvoice. Only documentId
        /// has to be non-null; a null uuid is passed on to the service.
        /// </summary>
        internal override EInvoiceStatus CallUpdateInvoice(string documentId, string uuid, string xml, string documentDate, string sourceUrn, string destinationUrn)
        {
            EInvoiceStatus result = EInvoiceStatus.GenerateInvoiceStatus(EInvoiceStatusEnum.Gonderilemedi, string.Empty, string.Empty);
            using (new OperationContextScope(eArchiveClient.InnerChannel))
            {
                SetAuthenticationHeader();
                #region Parameter Checks
                if (documentId != null)
                {
                    #endregion

                    InputDocument[] inputDocs = new List<InputDocument>().ToArray();
                    InputDocument inputDoc = new InputDocument();
                    inputDoc.sourceUrn = sourceUrn;
                    inputDoc.destinationUrn = destinationUrn;
                    inputDoc.xmlContent = xml;
                    inputDoc.documentUUID = uuid;
                    inputDoc.documentId = documentId;
                    inputDoc.documentDate = documentDate;
                    List<InputDocument> documents = new List<InputDocument>();
                    documents.Add(inputDoc);
                    inputDocs = documents.ToArray();

                    EntResponse[] responses = eArchiveClient.updateInvoice(inputDocs);
                    EntResponse response = responses[0];

                    if (response.code.Equals("000"))
                    {
                        result = EInvoiceStatus.GenerateInvoiceStatus(EInvoiceStatusEnum.Isleniyor, response.code, response.explanation);
                    }
                    else
                    {
                        result = EInvoiceStatus.GenerateInvoiceStatus(EInvoiceStatusEnum.Gonderilemedi, response.code, response.explanation);
                        log.Error("[CallUpdateInvoice] Cevap Kodu:{0} Sonuc:{1} Aciklama:{2}", response.code, response.cause, response.explanation);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Maps each service document to a RalsarelResponseDocument field by field. A null array
        /// yields an empty list.
        /// </summary>
        private List<RalsarelResponseDocument> ConvertToEarsivRalsarelDocument(ResponseDocument[] responseDocuments)
        {
            List<RalsarelResponseDocument> result = new List<RalsarelResponseDocument>();
            if (responseDocuments != null)
            {
                foreach (ResponseDocument doc in responseDocuments)
                {
                    RalsarelResponseDocument ralsarelDocument = new RalsarelResponseDocument();
                    ralsarelDocument.UUID = doc.document_uuid;
                    ralsarelDocument.DocumentID = doc.document_id;
                    // The status is derived from the state code and the cancelled flag rather than
                    // copied; see GetInvoiceStatus.
                    ralsarelDocument.InvoiceStatus = GetInvoiceStatus(doc.state_code, doc.state_explanation, doc.cancelled);
                    ralsarelDocument.envelopeUuid = doc.envelope_uuid;
                    ralsarelDocument.EInvoiceDocumentProfile = doc.document_profile;
                    // DateTime.Parse uses the current culture and throws on a null or unparseable
                    // string, which stops the conversion of the whole array.
                    ralsarelDocument.EInvoiceCreateDate = DateTime.Parse(doc.system_creation_time);
                    ralsarelDocument.InvoinceDate = DateTime.Parse(doc.document_issue_date);
                    ralsarelDocument.sourceId = doc.source_id;
                    ralsarelDocument.EInvoiceDestinationId = doc.destination_id;
                    ralsarelDocument.sourceUrn = doc.source_urn;
                    ralsarelDocument.sourceTitle = doc.source_title;
                    ralsarelDocument.destinationUrn = doc.destination_urn;
                    ralsarelDocument.currencycode = doc.currency_code;
                    ralsarelDocument.TotalPayableAmount = doc.invoice_total;
                    ralsarelDocument.cause = doc.cause;
                    ralsarelDocument.contentType = doc.content_type;
                    ralsarelDocument.documentContent = doc.document_content;
                    ralsarelDocument.emailSent = doc.emailSent;
                    ralsarelDocument.emailSentDate = doc.emailSentDate;
                    ralsarelDocument.CancelState = doc.cancelled;
                    ralsarelDocument.cancelDate = doc.cancel_date;
                    ralsarelDocument.referenceDocumentUuid = doc.reference_document_uuid;
                    ralsarelDocument.responseDocumentUuid = doc.response_document_uuid;
                    ralsarelDocument.responseValidationState = doc.response_validation_state;
                    ralsarelDocument.responseReceivedDate = doc.response_received_date;
                    ralsarelDocument.documentTypeCode = doc.document_type_code;
                    ralsarelDocument.notes = doc.notes;
                    ralsarelDocument.taxInclusiveAmount = doc.taxInclusiveAmount;
                    ralsarelDocument.TotalTaxExclusiveAmount = doc.taxExlusiveAmount;
                    ralsarelDocument.TotalAllowanceTotalAmount = doc.allowanceTotalAmount;
                    ralsarelDocument.TotalLineExtensionAmount = doc.lineExtensionAmount;
                    ralsarelDocument.suplierPersonName = doc.suplierPersonName;
                    ralsarelDocument.supplierPersonMiddleName = doc.supplierPersonMiddleName;
                    ralsarelDocument.supplierPersonFamilyName = doc.supplierPersonFamilyName;
                    ralsarelDocument.customerPersonName = doc.customerPersonName;
                    ralsarelDocument.customerPersonMiddleName = doc.customerPersonMiddleName;
                    ralsarelDocument.customerPersonFamilyName = doc.customerPersonFamilyName;
                    ralsarelDocument.destinationTitle = doc.destination_title;
                    ralsarelDocument.ReadState = doc.is_read;
                    ralsarelDocument.isArchieved = doc.is_archieved;
                    ralsarelDocument.isAccounted = doc.is_accounted;
                    ralsarelDocument.isTransferred = doc.is_transferred;
                    ralsarelDocument.isPrinted = doc.is_printed;
                    ralsarelDocument.localId = doc.local_id;
                    ralsarelDocument.sendingType = doc.sendingType;
                    ralsarelDocument.buyerCustomerPartyName = doc.buyerCustomerPartyName;
                    ralsarelDocument.buyerCustomerPersonName = doc.buyerCustomerPersonName;
                    ralsarelDocument.buyerCustomerPersonFamilyName = doc.buyerCustomerPersonFamilyName;
                    ralsarelDocument.reportNo = doc.report_no;
                    ralsarelDocument.cancelReportNo = doc.cancel_report_no;
                    result.Add(ralsarelDocument);
                }
            }
            return result;
        }

        /// <summary>
        /// Checks run in a fixed order: cancelled first, then the processing codes, then the
        /// success code, and otherwise an error. For example, cancelled "1" with stateCode "14000"
        /// gives IptalEdildi, while cancelled "0" with "14000" gives Imzalandi. A stateCode of "10"
        /// gives Isleniyor and "99" gives GonderimHata. Every result keeps the service's code and
        /// explanation.
        /// </summary>
        private EInvoiceStatus GetInvoiceStatus(string stateCode, string statusDesc, string cancelled)
        {
            // Only the exact string "1" counts as cancelled. Null or any other value falls through
            // to the state code checks.
            if (cancelled != null && cancelled.Equals("1"))
            {
                return EInvoiceStatus.GenerateInvoiceStatus(EInvoiceStatusEnum.IptalEdildi, stateCode, statusDesc);
            }
            else
            {
                if (ProcessingStatusCodes.Contains(stateCode))
                {
                    return EInvoiceStatus.GenerateInvoiceStatus(EInvoiceStatusEnum.Isleniyor, stateCode, statusDesc);
                }
                else 
                {
                    if (stateCode.Equals(SuccessCode))
                    {
                        return EInvoiceStatus.GenerateInvoiceStatus(EInvoiceStatusEnum.Imzalandi, stateCode, statusDesc);
                    }
                    else
                    {
                        return EInvoiceStatus.GenerateInvoiceStatus(EInvoiceStatusEnum.GonderimHata, stateCode, statusDesc);
                    }
                }
            }
        }
        /// <summary>
        /// Cancels by uuid, passing an empty string as the second argument and today's local date
        /// formatted yyyy-MM-dd. A reply code of "0" gives SistemYanitiIletiliyor and any other
        /// code gives Gonderilemedi.
        /// </summary>
        internal override EInvoiceStatus CancelInvoice(string uuid)
        {
            using (new OperationContextScope(eArchiveClient.InnerChannel))
            {
                SetAuthenticationHeader();
                EntResponse response = eArchiveClient.cancelInvoice(uuid, "", DateTime.Now.ToString("yyyy-MM-dd"));
                if (response.code.Equals(EinvoiceServiceResponseOtherSuccess))
                {
                    return EInvoiceStatus.GenerateInvoiceStatus(EInvoiceStatusEnum.SistemYanitiIletiliyor, response.code, response.explanation);
                }
                else
                {
                    return EInvoiceStatus.GenerateInvoiceStatus(EInvoiceStatusEnum.Gonderilemedi, response.code, response.explanation);
                }
            }
        }



        /// <summary>
        /// Asks the service for the last invoice of the given tax number, sending the prefix as a
        /// one-element array.
        /// </summary>
        internal override string GetLastInvoiceIdAndDate(string efatura_vkn, string prefix)
        {
            using (new OperationContextScope(eArchiveClient.InnerChannel))
            {
                SetAuthenticationHeader();
                DocumentQueryResponse response = eArchiveClient.GetLastInvoiceIdAndDate(efatura_vkn, new string[] { prefix });

                if (response.queryState == 0)
                {
                    // Returns the document id of the first document only; a null or empty document
                    // list means no invoice has been issued yet, and null is returned then.
                    if (response.documents == null || response.documents.Length == 0)
                        return null;
                    return response.documents[0].document_id;
                }
                else
                {
                    // Any non-zero queryState, whatever its meaning, is logged and then raised as
                    // an EInvoiceException with a fixed message about credentials.
                    log.Error("GetLastInvoiceIdAndDate Servis Hatası: " + response.queryState.ToString() + " - " + response.stateExplanation);
                    throw new EInvoiceException("E-Fatura entegrasyonu için yetkisiz kullanıcı. Kullanıcı adı ve parolasını kontrol ediniz.");
                }
            }
        }

        /// <summary>
        /// Makes no service call and always returns a new empty list.
        /// </summary>
        internal override List<RalsarelResponseDocument> QueryInboxDocument(string paramType, string parameter, string withXML = "NONE")
        {
            return new List<RalsarelResponseDocument>();
        }

        /// <summary>
        /// Queries outbox documents by passing field, id and type straight to QueryInvoice.
        /// </summary>
        internal override List<RalsarelResponseDocument> QueryOutboxDocument(string field, string id, string type)
        {
            using (new OperationContextScope(eArchiveClient.InnerChannel))
            {
                SetAuthenticationHeader();
                List<RalsarelResponseDocument> listDocuments = new List<RalsarelResponseDocument>();
                DocumentQueryResponse docResponse = eArchiveClient.QueryInvoice(field, id, type);

                if (docResponse.queryState == 0)
                {
                    listDocuments = ConvertToEarsivRalsarelDocument(docResponse.documents);
                }
                else
                {
                    // A non-zero queryState is only logged at Info level, so the caller receives
                    // the same empty list as for a query with no matches.
                    log.Info("QueryInvoice Servis Sonucu: " + docResponse.queryState.ToString() + "-" + docResponse.stateExplanation);
                }

                return listDocuments;
            }
        }

        /// <summary>
        /// Makes no service call and always returns a new empty list.
        /// </summary>
        internal override List<RalsarelResponseDocument> QueryInboxDocumentWithDocumentDate(string startDate, string endDate, string documentType, string queried, string withXML, string takenFromEntegrator, string minRecordId)
        {
            return new List<RalsarelResponseDocument>();
        }

        /// <summary>
        /// documentType and queried are not passed on. Only the date range, withXML and minRecordId
        /// reach QueryInvoicesWithReceivedDate.
        /// </summary>
        internal override List<RalsarelResponseDocument> QueryOutboxDocumentWithReceivedDate(string startDate, string endDate, string documentType, string queried, string withXML, string minRecordId)
        {
            using (new OperationContextScope(eArchiveClient.InnerChannel))
            {
                SetAuthenticationHeader();
                List<RalsarelResponseDocument> listDocuments = new List<RalsarelResponseDocument>();
                DocumentQueryResponse docResponse = eArchiveClient.QueryInvoicesWithReceivedDate(startDate, endDate, withXML, minRecordId);

                if (docResponse.queryState == 0)
                {
                    listDocuments = ConvertToEarsivRalsarelDocument(docResponse.documents);
                }
                else
                {
                    log.Info("QueryInvoiceWithReceivedDate Servis Sonucu: " + docResponse.queryState.ToString() + "-" + docResponse.stateExplanation);
                }

                return listDocuments;
            }
        }

        /// <summary>
        /// Makes no service call and always returns a new empty list.
        /// </summary>
        internal override List<RalsarelResponseDocument> QueryInboxDocumentWithReceivedDate(string startDate, string endDate, string documentType, string queried, string withXML, string takenFromEntegrator, string minRecordId)
        {
            return new List<RalsarelResponseDocument>();
        }

        /// <summary>
        /// Uses the same pattern as the received-date query, but filters on document date through
        /// QueryInvoicesWithDocumentDate; documentType and queried are likewise not passed on.
        /// </summary>
        internal override List<RalsarelResponseDocument> QueryOutboxDocumentWithDocumentDate(string startDate, string endDate, string documentType, string queried, string withXML, string minRecordId)
        {
            using (new OperationContextScope(eArchiveClient.InnerChannel))
            {
                SetAuthenticationHeader();
                List<RalsarelResponseDocument> listDocuments = new List<RalsarelResponseDocument>();
                DocumentQueryResponse docResponse = eArchiveClient.QueryInvoicesWithDocumentDate(startDate, endDate, withXML, minRecordId);

                if (docResponse.queryState == 0)
                {
                    listDocuments = ConvertToEarsivRalsarelDocument(docResponse.documents);
                }
                else
                {
                    log.Info("QueryInvoiceWithDocumentDate Servis Sonucu: " + docResponse.queryState.ToString() + "-" + docResponse.stateExplanation);
                }

                return listDocuments;
            }
        }



        /// <summary>
        /// Lists the prefixes known to the service, taking each returned document's reserved1 value
        /// as one prefix.
        /// </summary>
        internal override List<string> CallGetPrefixList()
        {
            using (new OperationContextScope(eArchiveClient.InnerChannel))
            {
                List<string> prefixList = new List<string>();
                SetAuthenticationHeader();
                DocumentQueryResponse response = eArchiveClient.getPrefixList();

                // A null response or a non-zero queryState throws EInvoiceException. A successful
                // response with a null document array returns an empty list.
                if (response != null && response.queryState == 0)
                {
                    log.Info("[GetPrefixList] Entegratör firmadan ön ek sorgulama işlemi başarılı.");
                    if (response.documents != null)
                    {
                        response.documents.ToList().ForEach(x => prefixList.Add(x.reserved1));
                    }

                    return prefixList;
                }
                else
                {
                    throw new EInvoiceException("[GetPrefixList] Entegratör firmadan ön ek sorgulama işleminde hata oluştu.");
                }
            }
        }
    }
}
