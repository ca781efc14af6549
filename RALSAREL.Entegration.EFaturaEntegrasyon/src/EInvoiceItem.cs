/*
 * Models one invoice line and, separately, a tax rate and amount pair. CreateEInvoiceItem sets
 * LineExtensionAmount through the private setter and fills the rounded and unrounded tax and the
 * net line total from unit price, quantity and discounts.
 */
using RALSAREL.Common.Helpers;
using System;

namespace RALSAREL.Entegration.EFaturaEntegrasyon
{
    public class EInvoiceItem
    {
        public string ItemName { get; set; }
        /// <summary>
        /// Bkz : EFaturaUnitCodeConstants
        /// </summary>
        public string Unit { get; set; }
        public decimal UnitPrice { get; set; }
        public decimal Quantity { get; set; }
        public decimal TotalPrice { get; set; }
        /// <summary>
        /// Gross line amount before discounts, that is unit price times quantity, and it can only
        /// be set inside this class.
        /// </summary>
        public decimal LineExtensionAmount { get; private set; }
        public decimal DiscountRate { get; set; }
        public decimal DiscountPrice { get; set; }
        public decimal DiscountRateForGeneral { get; set; }
        public decimal DiscountAmountForGeneral { get; set; }
        /// <summary>
        /// Decimal olan alan Double'a çevrilirken ki fark önemli sonuçlara yol açıyordu. Bu yüzden yeni bir değer ekleyip yuvarlanmasın diye
        /// Bkz : EInvoiceEntegrasyonYonetici.Create..FaturaItem
        /// </summary>
        public decimal TaxPrice { get; set; }
        /// <summary>
        /// Tax amount exactly as passed in, before the two-decimal rounding that TaxPrice gets.
        /// </summary>
        public decimal TaxPriceNotRounded { get; set; }
        /// <summary>
        /// Ör kdv 18 ise 18 , kdv 1 ise 1 olarak
        /// </summary>
        public decimal TaxRate { get; set; }
        public string TaxType { get; set; }

        /// <summary>
        /// Builds a KDV line. For example, unit price 12.50, quantity 3, discount 2.00 and general
        /// discount 1.25 give LineExtensionAmount 37.50 and TotalPrice 34.25. kdvTutar is kept
        /// unchanged in TaxPriceNotRounded and passed through RoundHelper.RoundToDecimal to two
        /// places for TaxPrice. Discount rates are only stored and are not used in any amount.
        /// </summary>
        public static EInvoiceItem CreateEInvoiceItem(string itemName, string unitCode, decimal birimFiyatKdvHaric, int kdvRate, decimal kdvTutar, int miktar, decimal iskontoTutar = 0, decimal iskontoOran = 0, decimal kalemeGenelIskontoTutar = 0, decimal kalemeGenelIskontoOran = 0)
        {
            return new EInvoiceItem()
            {
                ItemName = itemName, //not null
                Unit = unitCode,
                UnitPrice = birimFiyatKdvHaric, //kdvsiz
                Quantity = miktar,
                TaxType = "KDV",
                TaxRate = kdvRate,
                TaxPrice = RoundHelper.RoundToDecimal(kdvTutar, 2),
                TaxPriceNotRounded = kdvTutar,
                LineExtensionAmount = birimFiyatKdvHaric * miktar,
                DiscountPrice = iskontoTutar,
                DiscountRate = iskontoOran,
                DiscountAmountForGeneral = kalemeGenelIskontoTutar,
                DiscountRateForGeneral = kalemeGenelIskontoOran,
                TotalPrice = RoundHelper.RoundToDecimal(birimFiyatKdvHaric * miktar - iskontoTutar - kalemeGenelIskontoTutar, 2)
            };
        }
    }

    /// <summary>
    /// Pairs a tax rate with a tax amount; the constructor sets both, and the setters stay public.
    /// </summary>
    public class EInvoiceItemTaxPrice
    {
        public decimal TaxRate { get; set; }
        public decimal TaxPrice { get; set; }
        public EInvoiceItemTaxPrice(decimal taxRate, decimal taxPrice)
        {
            TaxRate = taxRate;
            TaxPrice = taxPrice;
        }
    }
}
