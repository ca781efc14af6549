/*
 * A hub answer carrying product rows with name, barcode, price, id and stock, alongside the
 * inherited ResponseStatus.
 */
using System.Collections.Generic;

namespace RALSAREL.Utilities.MobileService.Objects
{
    public class UrunBilgiRespose : ServiceResponse
    {
        public List<UrunBilgi> UrunBilgi { get; set; }
    }

    public class UrunBilgi
    {
        public string UrunAdi { get; set; }
        public string UrunBarkod { get; set; }
        public decimal UrunFiyat { get; set; }
        public int UrunId { get; set; }
        public int StokMiktar { get; set; }
    }
}
