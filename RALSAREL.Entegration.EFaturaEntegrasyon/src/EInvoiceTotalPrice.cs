/*
 * Decimal totals for an invoice's tax and payable amounts, all set by callers; nothing here
 * computes or checks them against each other.
 */
namespace RALSAREL.Entegration.EFaturaEntegrasyon
{
    public class EInvoiceTotalPrice
    {
        public decimal TotalTaxAmout { get; set; }
        public decimal TotalLineExtensionAmount { get; set; }
        public decimal TotalTaxInclusiveAmount { get; set; }
        public decimal TotalTaxExclusiveAmount { get; set; }
        public decimal TotalAllowanceTotalAmount { get; set; }
        public decimal TotalPayableAmount { get; set; }
    }
}
