/*
 * A hub answer carrying basket rows alongside the inherited ResponseStatus. In each row, dates and
 * the last purchase amount are strings, while the costs are decimals.
 */
using System.Collections.Generic;

namespace RALSAREL.Utilities.MobileService.Objects
{
    public class SepetBilgiRespose : ServiceResponse
    {
        public List<SepetBilgi> SepetBilgi { get; set; }
    }

    public class SepetBilgi
    {
        public int Id { get; set; }
        public int UrunId { get; set; }
        public string UrunAdi { get; set; }
        public int IlacTipi { get; set; }
        public int StokMiktari { get; set; }
        public int KritikStokMiktari { get; set; }
        public int Miktar { get; set; }
        public int SiparisUrunAdet { get; set; }
        public string DepoAdi { get; set; }
        /// <summary>
        /// Dates travel as strings, so their format is set wherever the rows are filled.
        /// </summary>
        public string IstekTarihi { get; set; }
        public string SiparisTarih { get; set; }
        public string SonAlimTarihi { get; set; }
        /// <summary>
        /// A string, unlike the other counts in this row, which are ints.
        /// </summary>
        public string SonAlimAdet { get; set; }
        public decimal SonAlimBirimMaliyet { get; set; }
        public decimal SonAlimToplamMaliyet { get; set; }
        public bool YokListesi { get; set; }
        public bool Okundu { get; set; }
        public string FiyatDegisim { get; set; }
        public int FiyatDegisimTipi { get; set; }
    }
}
