/*
 * A plain holder for one product row: text details, two decimal prices, integer stock, product id
 * and an integer ParaBirim, with no serialization attributes.
 */
namespace RALSAREL.Common.Objects.RXMini
{
    public class EmKulMustObject
    {
        public string Recete { get; set; }
        public decimal Fiyat { get; set; }
        public decimal KamuFiyat { get; set; }
        public string Durum { get; set; }
        public string Form { get; set; }
        public string Uretici { get; set; }
        public string UrunAdi { get; set; }
        public int Stok { get; set; }
        public int UrunId { get; set; }
        public int ParaBirim { get; set; }
    }
}
