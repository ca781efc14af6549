/*
 * Holds summary data of a sent or received invoice: identifiers, status, dates, profile, read and
 * cancel state, totals and customer. Its methods work out the direction and the profile kind from
 * the stored strings.
 */
using RALSAREL.Common.StaticData.Ayarlar;
using RALSAREL.Entegration.EFaturaEntegrasyon.Models;
using RALSAREL.Entegration.EfaturaEDM.Invoice;
using System;

namespace RALSAREL.Entegration.EFaturaEntegrasyon
{
    public class EInvoiceGelenGiden
    {
        public EInvoiceGelenGiden()
        {
        }

        public string DocumentID { get; set; }
        public string UUID { get; set; }
        public EInvoiceStatus InvoiceStatus { get; set; }

        public EInvoiceTypeCode InvoiceTypeCode { get; set; }
        public DateTime InvoinceDate { get; set; }
        public DateTime EInvoiceCreateDate { get; set; }
        public string EInvoiceDocumentProfile { get; set; }
        public string ReadState { get; set; }
        public string EInvoiceDestinationId { get; set; }
        public string CancelState { get; set; }
        public decimal TotalTaxAmout { get; set; }
        public decimal TotalLineExtensionAmount { get; set; }
        public decimal TotalTaxInclusiveAmount { get; set; }
        public decimal TotalTaxExclusiveAmount { get; set; }
        public decimal TotalAllowanceTotalAmount { get; set; }
        public decimal TotalPayableAmount { get; set; }

        public string CustomerName { get; set; }

        public string CustomerVknTckn { get; set; }

        /// <summary>
        /// The invoice is incoming when the destination id equals the efatura_vkn setting read from
        /// EczaneAyarlari.Ayarlar, and outgoing on any mismatch. The cast throws
        /// InvalidCastException if the settings object is not a RalsarelAyarlarKeyValue.
        /// </summary>
        public EFaturaYonu GetDirection()
        {
            if (EInvoiceDestinationId == ((RalsarelAyarlarKeyValue)EczaneAyarlari.Ayarlar).efatura_vkn)
                return EFaturaYonu.GELEN;
            else
                return EFaturaYonu.GIDEN;

        }
        /// <summary>
        /// Exact, case-sensitive match against the enum member name; a null profile throws
        /// NullReferenceException.
        /// </summary>
        public bool isEArchive()
        {
            return EInvoiceDocumentProfile.Equals(EInvoiceProfileCode.EARSIVFATURA.ToString());
        }

        /// <summary>
        /// Same matching rule as isEArchive, against TICARIFATURA.
        /// </summary>
        public bool isTicari()
        {
            return EInvoiceDocumentProfile.Equals(EInvoiceProfileCode.TICARIFATURA.ToString());
        }
    }
}
