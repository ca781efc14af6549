/*
 * A hub answer carrying product rows with a count and a Miad value, alongside the inherited
 * ResponseStatus.
 */
using System.Collections.Generic;

namespace RALSAREL.Utilities.MobileService.Objects
{
    public class UrunMiadBilgiRespose : ServiceResponse
    {
        public List<UrunMiadBilgi> UrunMiadBilgi { get; set; }
    }

    public class UrunMiadBilgi
    {
        public string UrunAdi { get; set; }
        public string UrunBarkod { get; set; }
        public int Adet { get; set; }
        /// <summary>
        /// Carried as a string, not as a date.
        /// </summary>
        public string Miad { get; set; }
        public int UrunId { get; set; }
        public int StokMiktar { get; set; }
    }
}
