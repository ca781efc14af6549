/*
 * Flat record of one document as the service reports it: identifiers, status, envelope, source and
 * destination parties, amounts, notes, flags, report numbers and optional raw content. Only
 * InvoiceStatus, the two DateTime fields and emailSent are typed. Amounts, flags and the other
 * dates are strings, so callers must parse them.
 */
using RALSAREL.Entegration.EFaturaEntegrasyon.Models;
using RALSAREL.Entegration.EfaturaEDM.Invoice;
using System;

namespace RALSAREL.Entegration.EFaturaEntegrasyon
{
    public class RalsarelResponseDocument
    {
        /// <summary>
        /// UUID and DocumentID are separate identifiers, like the UUID and ID elements
        /// XmlToEInvoice copies into EInvoice.
        /// </summary>
        public string UUID { get; set; }
        public string DocumentID { get; set; }
        public EInvoiceStatus InvoiceStatus { get; set; }
        public string envelopeUuid { get; set; }
        public string EInvoiceDocumentProfile { get; set; }
        public DateTime EInvoiceCreateDate { get; set; }
        public DateTime InvoinceDate { get; set; }
        public string sourceId { get; set; }
        public string EInvoiceDestinationId { get; set; }
        public string sourceUrn { get; set; }
        public string sourceTitle { get; set; }
        public string destinationUrn { get; set; }
        public string currencycode { get; set; }
        /// <summary>
        /// The amount is kept as text, unlike the decimal totals of EInvoiceGelenGiden, and no
        /// parsing or format check happens here.
        /// </summary>
        public string TotalPayableAmount { get; set; }
        public string cause { get; set; }
        public string contentType{ get; set; }
        /// <summary>
        /// Raw document bytes, null unless set, with contentType stored alongside as a separate
        /// string.
        /// </summary>
        public byte[] documentContent { get; set; }
        /// <summary>
        /// An integer, unlike the string flag fields further down.
        /// </summary>
        public int emailSent { get; set; }
        public string emailSentDate { get; set; }
        public string CancelState { get; set; }
        public string cancelDate { get; set; }
        public string referenceDocumentUuid { get; set; }
        public string responseDocumentUuid { get; set; }
        public string responseValidationState { get; set; }
        public string responseReceivedDate { get; set; }
        public string documentTypeCode { get; set; }
        /// <summary>
        /// Array of note texts, null unless set.
        /// </summary>
        public string[] notes { get; set; }
        public string taxInclusiveAmount { get; set; }
        public string TotalTaxExclusiveAmount { get; set; }
        public string TotalAllowanceTotalAmount { get; set; }
        public string TotalLineExtensionAmount { get; set; }
        public string suplierPersonName { get; set; }
        public string supplierPersonMiddleName { get; set; }
        public string supplierPersonFamilyName { get; set; }
        public string customerPersonName { get; set; }
        public string customerPersonMiddleName { get; set; }
        public string customerPersonFamilyName { get; set; }
        public string destinationTitle { get; set; }
        public string ReadState { get; set; }
        public string isArchieved { get; set; }
        public string isAccounted { get; set; }
        public string isTransferred { get; set; }
        public string isPrinted { get; set; }
        public string localId { get; set; }
        public string sendingType { get; set; }
        public string buyerCustomerPartyName { get; set; }
        public string buyerCustomerPersonName { get; set; }
        public string buyerCustomerPersonFamilyName { get; set; }
        public string reportNo { get; set; }
        public string cancelReportNo { get; set; }
    }
}
