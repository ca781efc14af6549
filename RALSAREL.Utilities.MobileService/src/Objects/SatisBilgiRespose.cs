/*
 * Defines a ServiceResponse subtype that carries a list of SatisBilgi records, each a flat data
 * holder of string, decimal and int properties with no behaviour.
 */
using System.Collections.Generic;

namespace RALSAREL.Utilities.MobileService.Objects
{
    public class SatisBilgiRespose : ServiceResponse
    {
        /// <summary>
        /// Null unless a caller or serializer assigns it, so null and an empty list are distinct
        /// states that readers must both handle.
        /// </summary>
        public List<SatisBilgi> SatisBilgi { get; set; }
    }

    public class SatisBilgi
    {
        public string KullaniciAdi { get; set; }
        public string HastaAdi { get; set; }
        public string SatisTipi { get; set; }
        public string KurumAdi { get; set; }
        public string IslemTarihi { get; set; }
        public string OdemeTipi { get; set; }
        public decimal ToplamTutar { get; set; }
        public decimal HastaTutari { get; set; }
        public decimal TahsilEdilenTutar { get; set; }
        public int SatisFaturaId { get; set; }
        public int SatisTuru { get; set; }
        public int UserId { get; set; }
    }
}
