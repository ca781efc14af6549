using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    /// <summary>
    /// Describes one medical supply line. Price, count, tax rate and patient share are stored as
    /// given, and nothing here derives ToplamFiyat from them.
    /// </summary>
    [DataContract]
    public class TibbiMalzemeUrun
    {
        public int UrunId { get; set; }
        public string UrunAdi { get; set; }
        public string UrunBarkod { get; set; }
        public decimal BirimFiyat { get; set; }
        public int UrunAdet { get; set; }
        public int UrunToplamIcerikAdet { get; set; }
        public decimal ToplamFiyat { get; set; }
        public int UrunKdvOrani { get; set; }
        public decimal FiyatFarki { get; set; }
        public decimal KatilimPayi { get; set; }
    }
}
