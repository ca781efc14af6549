/*
 * Flat row of product id, name, barcode, decimal eczane_fiyat and grupadi;
 * UrunGrupProductControlResponse returns it as an array.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Groups.UrunGrup
{
    [DataContract]
    public class UrunGrupBilgiObject
    {
        public int urun_id { get; set; }
        public string urun_adi { get; set; }
        public string urun_barkod { get; set; }
        public decimal eczane_fiyat { get; set; }
        public string grupadi { get; set; }//gridte kullanmak icin
    }
}
