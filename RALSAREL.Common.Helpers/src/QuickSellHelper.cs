/*
 * Plain data holder with settable properties only; nothing here checks or links their values.
 */
using System;

namespace RALSAREL.Common.Helpers
{
    public class QuickSellHelper
    {
        public int urun_id { get; set; }
        public String urun_adi { get; set; }
        public decimal kdv_oran { get; set; }
        public decimal miktar { get; set; }
        public decimal iskonto_oran { get; set; }
        public decimal fiyat { get; set; }
        /// <summary>
        /// Stored as assigned; nothing here derives it from fiyat, miktar, kdv_oran or
        /// iskonto_oran.
        /// </summary>
        public decimal tutar { get; set; }
    }
}
