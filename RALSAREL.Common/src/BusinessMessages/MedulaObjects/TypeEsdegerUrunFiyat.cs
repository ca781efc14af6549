/*
 * Holds one dated row per urun_id with its esgrup, eczane_fiyat and kamu_fiyat prices, stock
 * quantity and unit cost, as plain settable properties.
 */
using System;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    public class TypeEsdegerUrunFiyat
    {
        public int urun_id { get; set; }
        public string esgrup { get; set; }

        public DateTime tarih { get; set; }
        public decimal eczane_fiyat { get; set; }
        public decimal kamu_fiyat { get; set; }
        public int stok_miktari { get; set; }
        public decimal birim_maliyet { get; set; }
    }
}
