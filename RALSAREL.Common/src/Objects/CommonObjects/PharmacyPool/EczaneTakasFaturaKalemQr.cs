/*
 * One exchange invoice line: quantity, mf_adet count, unit and total amounts, barcode, VAT rate,
 * product id and several unit prices, plus its QR codes and the product name.
 */
using System.Collections.Generic;

namespace RALSAREL.Common.Objects.CommonObjects.PharmacyPool
{
    public class EczaneTakasFaturaKalemQr
    {
        // HYS-2855 - HYS-2859 - HYS-2869 - HYS-2871
        // ORJİNAL OLAN İÇİNDE ÜRÜN VEREMDİĞİMİZ İÇİN KENDİ MODELİMİZİ OLUŞTURDUK
        public int id { get; set; }
        /// <summary>
        /// Id of the invoice this line belongs to.
        /// </summary>
        public int takas_fatura_id { get; set; }
        public int adet { get; set; }
        public decimal birim_tutar { get; set; }
        public decimal toplam_tutar { get; set; }
        public int mf_adet { get; set; }
        public string urun_barkod { get; set; }
        public decimal urun_kdv_oran { get; set; }
        public int urun_id { get; set; }
        public decimal birim_depocu_fiyat { get; set; }
        public decimal birim_psf_tutar { get; set; }
        public decimal birim_kamu_fiyat { get; set; }

        /// <summary>
        /// QR codes for this line; the list stays null until it is filled.
        /// </summary>
        public List<EczaneTakasFaturaKalemQrCode> QrCodeList { get; set; }

        public string urun_adi { get; set; }
    }
}
