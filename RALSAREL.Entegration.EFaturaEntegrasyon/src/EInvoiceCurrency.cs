/*
 * Settable holder of a currency code and a source-to-target exchange rate with its date, with no
 * logic or checks.
 */
using System;

namespace RALSAREL.Entegration.EFaturaEntegrasyon
{
    public class EInvoiceCurrency
    {
        public string CurrencyCode { get; set; }
        public string TargetCurrencyCode { get; set; }
        public string SourceCurrencyCode { get; set; }
        public decimal CalculationRate { get; set; }
        public DateTime Date { get; set; }

    }
}
