/*
 * Defines what an integrator port must provide: sending, updating and cancelling invoices, reading
 * the last invoice number and the prefix list, and querying inbox and outbox documents by field,
 * document date or received date. Before each service call, a subclass opens an
 * OperationContextScope on its WCF client and calls SetAuthenticationHeader inside it. The stored
 * username and password then travel as HTTP headers on that one request.
 */
using RALSAREL.Entegration.EFaturaEntegrasyon.Models;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Entegration.EFaturaEntegrasyon.Enums;
using RALSAREL.Common.StaticData.Ayarlar;

namespace RALSAREL.Entegration.EFaturaEntegrasyon.Services.Kolaysoft
{
    internal abstract class AbstractKolaysoftServicePort
    {
        internal abstract EInvoiceStatus CallSendInvoice(String documentId, String uuid, String xml, String documentDate, String sourceUrn, String destinationUrn);
        internal abstract EInvoiceStatus CallUpdateInvoice(String documentId, String uuid, String xml, String documentDate, String sourceUrn, String destinationUrn);

        internal abstract String GetLastInvoiceIdAndDate(String efatura_vkn, String prefix);
        internal abstract List<RalsarelResponseDocument> QueryInboxDocument(String paramType, String parameter, String withXML = "NONE");
        internal abstract List<RalsarelResponseDocument> QueryOutboxDocument(String field, String id, String type);

        internal abstract List<RalsarelResponseDocument> QueryInboxDocumentWithDocumentDate(
            String startDate,
            String endDate,
            String documentType,
            String queried,
            String withXML,
            String takenFromEntegrator,
            String minRecordId);

        internal abstract List<RalsarelResponseDocument> QueryOutboxDocumentWithReceivedDate(
            String startDate,
            String endDate,
            String documentType,
            String queried,
            String withXML,
            String minRecordId);

        internal abstract List<RalsarelResponseDocument> QueryInboxDocumentWithReceivedDate(
           String startDate,
           String endDate,
           String documentType,
           String queried,
           String withXML,
           String takenFromEntegrator,
           String minRecordId);

        internal abstract List<RalsarelResponseDocument> QueryOutboxDocumentWithDocumentDate(
            String startDate,
            String endDate,
            String documentType,
            String queried,
            String withXML,
            String minRecordId);

        internal abstract EInvoiceStatus CancelInvoice(String uuid);
        internal abstract List<String> CallGetPrefixList();

        /// <summary>
        /// Needs an active OperationContext: outside an OperationContextScope,
        /// OperationContext.Current is null and the assignment throws NullReferenceException.
        /// Setting the property entry replaces any HTTP request property added earlier in the same
        /// scope.
        /// </summary>
        protected void SetAuthenticationHeader()
        {
            var httpRequestProperty = new HttpRequestMessageProperty();
            // Credentials are read from the global settings at call time, so a changed setting
            // applies to the next call without rebuilding the client.
            httpRequestProperty.Headers.Add("Username", EczaneAyarlari.Ayarlar.efatura_kullanici_adi);
            httpRequestProperty.Headers.Add("Password", EczaneAyarlari.Ayarlar.efatura_kullanici_sifre);

            OperationContext.Current.OutgoingMessageProperties[HttpRequestMessageProperty.Name] = httpRequestProperty;
        }
    }
}
