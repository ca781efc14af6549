/*
 * Implements the integrator port over two generated SOAP clients. The invoice client handles send,
 * update, cancel and prefix-list calls; the query client handles the last-invoice and inbox/outbox
 * document queries. Each method opens a scope on the matching channel, attaches credentials, makes
 * one call and returns either an EInvoiceStatus or a list of RalsarelResponseDocument. Query
 * replies go through ConvertToRalsarelDocument, which gets each document's status from
 * GetInvoiceStatus. Most failed query states are logged and yield an empty list, while failures in
 * the last-invoice and prefix calls throw EInvoiceException.
 */
using RALSAREL.Entegration.EFaturaEntegrasyon.InvoiceService;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Entegration.EFaturaEntegrasyon.Models;
using RALSAREL.Entegration.EFaturaEntegrasyon.QueryDocumentService;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using RALSAREL.Common.StaticData.Ayarlar;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace RALSAREL.Entegration.EFaturaEntegrasyon.Services.Kolaysoft
{
    internal class KolaysoftEInvoicePort : AbstractKolaysoftServicePort
    {
        /// <summary>
        /// Result code that sendInvoice, updateInvoice and cancelInvoice return when the service
        /// accepts the request; any other code is treated as failure.
        /// </summary>
        private const String EinvoiceServiceResponseSuccess = "000";

        /// <summary>
        /// Response validation state meaning a commercial invoice has no accept or reject answer
        /// yet; GetInvoiceStatus maps it to KabulRetBekliyor.
        /// </summary>
        private const String NotRespondedState = "0";
        /// <summary>
        /// Response validation state meaning a commercial answer is being delivered;
        /// GetInvoiceStatus then splits it by response code.
        /// </summary>
        private const String ResponseProcessState = "1";

        /// <summary>
        /// Compared as exact text with the state explanation; a match gives GonderimIptali.
        /// </summary>
        private const String CancelledStatus = "GÖNDERİM İPTALİ";

        private static readonly RalsarelLogger Log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// A document whose status is not decided by any earlier check in GetInvoiceStatus becomes
        /// Gonderildi with this code and GonderimHata with any other code.
        /// </summary>
        public const String SuccessCode = "1300";

        /// <summary>
        /// Both clients are created once per port and reused by every call; each call sets its own
        /// headers in a fresh scope.
        /// </summary>
        InvoiceWSClient invoiceClient;
        QueryDocumentWSClient queryClient;

        /// <summary>
        /// State codes treated as still in progress. They are checked after the two cancellation
        /// tests and before any profile logic, so a document with one of these codes is Isleniyor
        /// even if it is commercial.
        /// </summary>
        private static readonly List<String> ProcessingStatusCodes = new List<String> { "1000", "1100", "1190", "1200", "1210", "1220", "10000", "11000" };

        /// <summary>
        /// Turns the KABUL and RED response codes into final statuses. Any other non-empty code
        /// reaching this lookup throws KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<String, EInvoiceStatusEnum> _invoiceResponseDescriptions = new Dictionary<String, EInvoiceStatusEnum>();

        internal KolaysoftEInvoicePort()
        {
            invoiceClient = new InvoiceWSClient();
            queryClient = new QueryDocumentWSClient();

            _invoiceResponseDescriptions.Add("KABUL", EInvoiceStatusEnum.KabulEdildi);
            _invoiceResponseDescriptions.Add("RED", EInvoiceStatusEnum.Reddedildi);
        }

        /// <summary>
        /// Sends one document as a one-element batch. It returns Isleniyor when the service answers
        /// 000 and Gonderilemedi for any other code. An empty destinationUrn throws before any
        /// network call, and a null documentId or uuid skips the call and returns the Gonderilemedi
        /// default.
        /// </summary>
        internal override EInvoiceStatus CallSendInvoice(String documentId, String uuid, String xml, String documentDate, String sourceUrn, String destinationUrn)
        {
            Log.Debug("[CallSendInvoice] documentId:{0}, uuid:{1}, documentDate:{2}, sourceUrn:{3}, destinationUrn:{4}",
                documentId, uuid, documentDate, sourceUrn, destinationUrn);

            if (String.IsNullOrEmpty(destinationUrn))
            {
                throw new EInvoiceException(" İlgili tckn/vkn için gönderici etiketi boş olamaz.");
            }

            EInvoiceStatus ret = EInvoiceStatus.GenerateInvoiceStatus(EInvoiceStatusEnum.Gonderilemedi, "", "");

            using (var scope = new OperationContextScope(invoiceClient.InnerChannel))
            {
                SetAuthenticationHeader();

                if (documentId != null && uuid != null)
                {
                    var docs = new List<InputDocument>();
                    var doc = new InputDocument();
                    doc.sourceUrn = sourceUrn;
                    doc.destinationUrn = destinationUrn;
                    doc.xmlContent = xml;
                    doc.documentUUID = uuid;
                    doc.documentId = documentId;
                    doc.documentDate = documentDate;
                    docs.Add(doc);

                    // Only the first result is read because exactly one document was sent.
                    var res = invoiceClient.sendInvoice(docs.ToArray())[0];

                    if (res.code.Equals(EinvoiceServiceResponseSuccess))
                    {
                        ret = EInvoiceStatus.GenerateInvoiceStatus(EInvoiceStatusEnum.Isleniyor, "", "");
                    }
                    else
                    {
                        ret = EInvoiceStatus.GenerateInvoiceStatus(EInvoiceStatusEnum.Gonderilemedi, "", "");
                        Log.Error("[CallUpdateInvoice] Cevap Kodu:{0} Sonuc:{1} Aciklama:{2}", res.code, res.cause, res.explanation);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Follows the same flow as CallSendInvoice but calls updateInvoice. Only documentId is
        /// checked before the call, so a null uuid is passed on to the service.
        /// </summary>
        internal override EInvoiceStatus CallUpdateInvoice(String documentId, String uuid, String xml, String documentDate, String sourceUrn, String destinationUrn)
        {
            if (String.IsNullOrEmpty(destinationUrn))
            {
                throw new EInvoiceException(" İlgili tckn/kvn için gönderici etiketi boş olamaz.");
            }

            EInvoiceStatus ret = EInvoiceStatus.GenerateInvoiceStatus(EInvoiceStatusEnum.Gonderilemedi, "", "");

            using (var scope = new OperationContextScope(invoiceClient.InnerChannel))
            {
                SetAuthenticationHeader();
                if (documentId != null)
                {
                    var docs = new List<InputDocument>();
                    var doc = new InputDocument();
                    doc.sourceUrn = sourceUrn;
                    doc.destinationUrn = destinationUrn;
                    doc.xmlContent = xml;
                    doc.documentUUID = uuid;
                    doc.documentId = documentId;
                    doc.documentDate = documentDate;
                    docs.Add(doc);

                    var res = invoiceClient.updateInvoice(docs.ToArray())[0];

                    if (res.code.Equals(EinvoiceServiceResponseSuccess))
                    {
                        ret = EInvoiceStatus.GenerateInvoiceStatus(EInvoiceStatusEnum.Isleniyor, "", "");
                    }
                    else
                    {
                        ret = EInvoiceStatus.GenerateInvoiceStatus(EInvoiceStatusEnum.Gonderilemedi, "", "");
                        Log.Error("[CallUpdateInvoice] Cevap Kodu:{0} Sonuc:{1} Aciklama:{2}", res.code, res.cause, res.explanation);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Asks for the last invoice issued under the given tax number and a single prefix. Only
        /// the document id is returned, not a date. Any queryState other than 0 is logged and
        /// reported to callers as an EInvoiceException about the username and password.
        /// </summary>
        internal override string GetLastInvoiceIdAndDate(string efatura_vkn, string prefix)
        {
            using (var scope = new OperationContextScope(queryClient.InnerChannel))
            {
                SetAuthenticationHeader();
                var lastDocumentResult = queryClient.GetLastInvoiceIdAndDate(efatura_vkn, new string[] { prefix });

                if (lastDocumentResult.queryState == 0)
                {
                    // A null or empty document list means no invoice has been issued yet; null is
                    // returned then.
                    if (lastDocumentResult.documents == null || lastDocumentResult.documents.Length == 0)
                        return null;
                    // When several documents come back, only the first one's id is used.
                    return lastDocumentResult.documents[0].document_id;
                }
                else
                {
                    Log.Error("GetLastInvoiceIdAndDate Servis Hatası: " + lastDocumentResult.queryState.ToString() + " - " + lastDocumentResult.stateExplanation);
                    throw new EInvoiceException("E-Fatura entegrasyonu için yetkisiz kullanıcı. Kullanıcı adı ve parolasını kontrol ediniz.");
                }
            }
        }

        /// <summary>
        /// The date-range queries share one pattern. Arguments go to the service as given, with no
        /// format check here. A queryState of 0 converts the documents; any other state is logged
        /// at Info level and gives an empty list, so a failed query and a query with no results
        /// look the same to callers.
        /// </summary>
        internal override List<RalsarelResponseDocument> QueryInboxDocumentWithDocumentDate(
            string startDate,
            string endDate,
            string documentType,
            string queried,
            string withXML,
            string takenFromEntegrator,
            string minRecordId)
        {
            using (var scope = new OperationContextScope(queryClient.InnerChannel))
            {
                SetAuthenticationHeader();
                var documents = new List<RalsarelResponseDocument>();
                var queryResponse = queryClient.QueryInboxDocumentsWithDocumentDate(startDate, endDate, documentType, queried, withXML, takenFromEntegrator, minRecordId);

                if (queryResponse.queryState == 0)
                {
                    documents = ConvertToRalsarelDocument(queryResponse.documents);
                }
                else
                {
                    Log.Info("QueryInboxDocumentWithDocumentDate Servis Sonucu: " + queryResponse.queryState.ToString() + "-" + queryResponse.stateExplanation);
                }

                return documents;
            }

        }

        internal override List<RalsarelResponseDocument> QueryOutboxDocumentWithReceivedDate(string startDate, string endDate, string documentType, string queried, string withXML, string minRecordId)
        {
            using (var scope = new OperationContextScope(queryClient.InnerChannel))
            {
                SetAuthenticationHeader();
                var documents = new List<RalsarelResponseDocument>();
                var queryResponse = queryClient.QueryOutboxDocumentsWithReceivedDate(startDate, endDate, documentType, queried, withXML, minRecordId);

                if (queryResponse.queryState == 0)
                {
                    documents = ConvertToRalsarelDocument(queryResponse.documents);
                }
                else
                {
                    Log.Info("QueryOutboxDocumentWithReceivedDate Servis Sonucu: " + queryResponse.queryState.ToString() + "-" + queryResponse.stateExplanation);
                }

                return documents;
            }
        }

        internal override List<RalsarelResponseDocument> QueryInboxDocumentWithReceivedDate(string startDate, string endDate, string documentType, string queried, string withXML, string takenFromEntegrator, string minRecordId)
        {
            using (var scope = new OperationContextScope(queryClient.InnerChannel))
            {
                SetAuthenticationHeader();

                var documents = new List<RalsarelResponseDocument>();
                var queryResponse = queryClient.QueryInboxDocumentsWithReceivedDate(startDate, endDate, documentType, queried, withXML, takenFromEntegrator, minRecordId);

                if (queryResponse.queryState == 0)
                {
                    documents = ConvertToRalsarelDocument(queryResponse.documents);
                }
                else
                {
                    Log.Info("QueryInboxDocumentWithReceivedDate Servis Sonucu: " + queryResponse.queryState.ToString() + "-" + queryResponse.stateExplanation);
                }
                return documents;
            }
        }

        /// <summary>
        /// Unlike the other queries, queryState is not checked here. A null documents array gives
        /// an empty list, and any documents that are present are converted whatever the state.
        /// </summary>
        internal override List<RalsarelResponseDocument> QueryOutboxDocument(string field, string id, string type)
        {
            using (var scope = new OperationContextScope(queryClient.InnerChannel))
            {
                SetAuthenticationHeader();

                var docQueryResponse = queryClient.QueryOutboxDocument(field, id, type);

                if (docQueryResponse.documents == null)
                {
                    return new List<RalsarelResponseDocument>();
                }

                return ConvertToRalsarelDocument(docQueryResponse.documents);
            }
        }

        /// <summary>
        /// withXML defaults to NONE and is passed to the service as is.
        /// </summary>
        internal override List<RalsarelResponseDocument> QueryInboxDocument(String paramType, String parameter, String withXML = "NONE")
        {
            using (var scope = new OperationContextScope(queryClient.InnerChannel))
            {
                SetAuthenticationHeader();

                var documents = new List<RalsarelResponseDocument>();
                var queryDocumentResponse = queryClient.QueryInboxDocument(paramType, parameter, withXML);
                if (queryDocumentResponse.queryState == 0)
                {
                    documents = ConvertToRalsarelDocument(queryDocumentResponse.documents);
                }
                else
                {
                    Log.Info("QueryInboxDocument Servis Sonucu: " + queryDocumentResponse.queryState.ToString() + "-" + queryDocumentResponse.stateExplanation);
                }

                return documents;
            }
        }

        internal override List<RalsarelResponseDocument> QueryOutboxDocumentWithDocumentDate(
            string startDate,
            string endDate,
            string documentType,
            string queried,
            string withXML,
            string minRecordId)
        {
            using (var scope = new OperationContextScope(queryClient.InnerChannel))
            {
                SetAuthenticationHeader();
                var documents = new List<RalsarelResponseDocument>();
                var queryResponse = queryClient.QueryOutboxDocumentsWithDocumentDate(startDate, endDate, documentType, queried, withXML, minRecordId);

                if (queryResponse.queryState == 0)
                {
                    documents = ConvertToRalsarelDocument(queryResponse.documents);
                }
                else
                {
                    Log.Info("QueryOutboxDocumentWithDocumentDate Servis Sonucu: " + queryResponse.queryState.ToString() + "-" + queryResponse.stateExplanation);
                }

                return documents;
            }
        }

        /// <summary>
        /// Copies each service document field by field into a RalsarelResponseDocument, keeping the
        /// service's order. A null array gives an empty list, and each document's status is
        /// computed by GetInvoiceStatus during the copy.
        /// </summary>
        private List<RalsarelResponseDocument> ConvertToRalsarelDocument(QueryDocumentService.ResponseDocument[] responseDocuments)
        {
            var documents = new List<RalsarelResponseDocument>();

            if (responseDocuments != null)
            {

                foreach (var doc in responseDocuments)
                {
                    // DateTime.Parse uses the current culture on system_creation_time and
                    // document_issue_date. A null value or text it cannot parse throws, which
                    // stops the conversion of the whole batch.
                    var responseDoc = new RalsarelResponseDocument
                    {
                        UUID = doc.document_uuid,
                        DocumentID = doc.document_id,
                        InvoiceStatus = GetInvoiceStatus(doc.state_code, doc.state_explanation, doc.response_code, doc.response_validation_state, doc.document_profile, doc.cancelled),
                        envelopeUuid = doc.envelope_uuid,
                        EInvoiceDocumentProfile = doc.document_profile,
                        EInvoiceCreateDate = DateTime.Parse(doc.system_creation_time),
                        InvoinceDate = DateTime.Parse(doc.document_issue_date),
                        sourceId = doc.source_id,
                        EInvoiceDestinationId = doc.destination_id,
                        sourceUrn = doc.source_urn,
                        sourceTitle = doc.source_title,
                        destinationTitle = doc.destination_title,
                        destinationUrn = doc.destination_urn,
                        currencycode = doc.currency_code,
                        TotalPayableAmount = doc.invoice_total,
                        cause = doc.cause,
                        contentType = doc.content_type,
                        documentContent = doc.document_content,
                        emailSent = doc.emailSent,
                        emailSentDate = doc.emailSentDate,
                        CancelState = doc.cancelled,
                        cancelDate = doc.cancel_date,
                        referenceDocumentUuid = doc.reference_document_uuid,
                        responseDocumentUuid = doc.response_document_uuid,
                        responseValidationState = doc.response_validation_state,
                        responseReceivedDate = doc.response_received_date,
                        documentTypeCode = doc.document_type_code,
                        notes = doc.notes,
                        taxInclusiveAmount = doc.taxInclusiveAmount,
                        TotalTaxExclusiveAmount = doc.taxExlusiveAmount,
                        TotalAllowanceTotalAmount = doc.allowanceTotalAmount,
                        TotalLineExtensionAmount = doc.lineExtensionAmount,
                        suplierPersonName = doc.suplierPersonName,
                        supplierPersonMiddleName = doc.supplierPersonMiddleName,
                        supplierPersonFamilyName = doc.supplierPersonFamilyName,
                        customerPersonName = doc.customerPersonName,
                        customerPersonMiddleName = doc.customerPersonMiddleName,
                        customerPersonFamilyName = doc.customerPersonFamilyName,
                        ReadState = doc.is_read,
                        isArchieved = doc.is_archieved,
                        isAccounted = doc.is_accounted,
                        isTransferred = doc.is_transferred,
                        isPrinted = doc.is_printed,
                        localId = doc.local_id,
                        sendingType = doc.sendingType,
                        buyerCustomerPartyName = doc.buyerCustomerPartyName,
                        buyerCustomerPersonName = doc.buyerCustomerPersonName,
                        buyerCustomerPersonFamilyName = doc.buyerCustomerPersonFamilyName,
                        reportNo = doc.report_no,
                        cancelReportNo = doc.cancel_report_no
                    };
                    documents.Add(responseDoc);
                }
            }
            return documents;
        }

        /// <summary>
        /// Runs its checks in a fixed order, and the first match wins: cancelled flag, cancellation
        /// text, in-progress codes, a non-commercial profile with blank text, the commercial
        /// response fields, then state code 1300. Example: a TICARIFATURA document with cancelled
        /// "0", explanation "X", state 1300, responseState "1" and responseCode "KABUL" passes the
        /// first four checks and returns KabulIletiliyor. State 1300 alone would have given
        /// Gonderildi.
        /// </summary>
        private EInvoiceStatus GetInvoiceStatus(string stateCode, string statusDesc, string responseCode, string responseState, string documentProfile, String cancelled)
        {
            // Only the exact string "1" counts as cancelled. This check comes first, so a
            // cancelled document is IptalEdildi whatever its state code.
            if (!string.IsNullOrEmpty(cancelled) && cancelled.Equals("1"))
                return EInvoiceStatus.GenerateInvoiceStatus(EInvoiceStatusEnum.IptalEdildi, stateCode, statusDesc);

            // A null statusDesc does not match here; the later checks treat it like empty text.
            if (CancelledStatus.Equals(statusDesc))
                return EInvoiceStatus.GenerateInvoiceStatus(EInvoiceStatusEnum.GonderimIptali, stateCode, statusDesc);

            // Example: state 1200 returns Isleniyor before the profile or response fields are
            // read.
            if (ProcessingStatusCodes.Contains(stateCode))
                return EInvoiceStatus.GenerateInvoiceStatus(EInvoiceStatusEnum.Isleniyor, stateCode, statusDesc);

            // A profile other than TICARIFATURA with blank explanation returns Alindi before the
            // state code is looked at. So such a document with state 1300 is Alindi, not
            // Gonderildi.
            if (string.IsNullOrWhiteSpace(statusDesc) && !string.IsNullOrEmpty(documentProfile))
            {
                if (!documentProfile.Equals(EInvoiceProfileCode.TICARIFATURA.ToString()))
                    return EInvoiceStatus.GenerateInvoiceStatus(EInvoiceStatusEnum.Alindi, stateCode, statusDesc);
            }

            if (!string.IsNullOrEmpty(documentProfile))
            {
                if (documentProfile.Equals(EInvoiceProfileCode.TICARIFATURA.ToString()))
                {
                    // For TICARIFATURA documents, responseState must be non-null here, since
                    // Equals is called on it directly.
                    if (responseState.Equals(NotRespondedState))
                        return EInvoiceStatus.GenerateInvoiceStatus(EInvoiceStatusEnum.KabulRetBekliyor, stateCode, statusDesc);
                    if (responseState.Equals(ResponseProcessState))
                    {
                        // In state "1", responseCode must be non-null. KABUL and RED map to their
                        // delivery statuses, and any other code, including empty, gives
                        // SistemYanitiIletiliyor.
                        if (responseCode.Equals(EFaturaTicariIslemTuru.KABUL.ToString()))
                            return EInvoiceStatus.GenerateInvoiceStatus(EInvoiceStatusEnum.KabulIletiliyor, stateCode, statusDesc);
                        else if (responseCode.Equals(EFaturaTicariIslemTuru.RED.ToString()))
                            return EInvoiceStatus.GenerateInvoiceStatus(EInvoiceStatusEnum.RetIletiliyor, stateCode, statusDesc);

                        return EInvoiceStatus.GenerateInvoiceStatus(EInvoiceStatusEnum.SistemYanitiIletiliyor, stateCode, statusDesc);
                    }
                    else
                    {
                        // For any other response state, a non-empty response code is looked up in
                        // _invoiceResponseDescriptions to give a final status; an empty code falls
                        // through to the state-code check.
                        if (!string.IsNullOrEmpty(responseCode))
                            return EInvoiceStatus.GenerateInvoiceStatus(_invoiceResponseDescriptions[responseCode], stateCode, statusDesc);
                    }
                }
            }

            // Every document not returned by the checks above ends here. Example: a non-commercial
            // document with explanation "OK" and state 1300 reaches this line and becomes
            // Gonderildi, while state 1500 or a null state gives GonderimHata.
            if (stateCode != null && stateCode.Equals(SuccessCode))
                return EInvoiceStatus.GenerateInvoiceStatus(EInvoiceStatusEnum.Gonderildi, stateCode, statusDesc);
            else
                return EInvoiceStatus.GenerateInvoiceStatus(EInvoiceStatusEnum.GonderimHata, stateCode, statusDesc);
        }


        /// <summary>
        /// Asks the service to cancel the invoice by uuid. Code 000 gives IptalEdildi, and any
        /// other code gives Gonderilemedi. In both cases the service's code and explanation are
        /// kept in the status, so the reason can be shown.
        /// </summary>
        internal override EInvoiceStatus CancelInvoice(string uuid)
        {
            using (var scope = new OperationContextScope(invoiceClient.InnerChannel))
            {
                SetAuthenticationHeader();

                var cancelResponse = invoiceClient.cancelInvoice(uuid);
                var serviceResponse = new EInvoiceServiceReponse();

                if (cancelResponse.code.Equals(EinvoiceServiceResponseSuccess))
                    return EInvoiceStatus.GenerateInvoiceStatus(EInvoiceStatusEnum.IptalEdildi, cancelResponse.code, cancelResponse.explanation);
                else
                    return EInvoiceStatus.GenerateInvoiceStatus(EInvoiceStatusEnum.Gonderilemedi, cancelResponse.code, cancelResponse.explanation);
            }
        }

        /// <summary>
        /// Collects the reserved1 field of each returned document as one prefix. A successful reply
        /// with no documents gives an empty list, while a null reply or a nonzero queryState throws
        /// EInvoiceException. The header is set after the list is created but still inside the
        /// scope, before the call.
        /// </summary>
        internal override List<string> CallGetPrefixList()
        {
            using (var scope = new OperationContextScope(invoiceClient.InnerChannel))
            {
                var prefixList = new List<string>();

                SetAuthenticationHeader();
                InvoiceService.DocumentQueryResponse docQueryResponse = invoiceClient.getPrefixList();

                if (docQueryResponse != null && docQueryResponse.queryState == 0)
                {
                    Log.Info("[GetPrefixList] Entegratör firmadan ön ek sorgulama işlemi başarılı.");
                    // The null-conditional operator skips the loop when documents is null, which
                    // keeps the prefix list empty.
                    docQueryResponse.documents?.ToList().ForEach(x => prefixList.Add(x.reserved1));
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
