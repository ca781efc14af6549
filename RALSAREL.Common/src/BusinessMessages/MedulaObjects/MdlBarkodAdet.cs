/*
 * Carries one dispensed drug line as a barcode and quantity, optionally with element id, drug
 * name, SGK active-substance code, product id and a pharmacy difference total, marked for
 * data-contract serialization. Four constructors fill progressively more of these fields. None of
 * them sets StokMiktari, KritikStokMiktari or RafYeri, which stay at their defaults until
 * assigned.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    [DataContract]
    public class MdlBarkodAdet
    {
        public MdlBarkodAdet(string Barkod, int Adet)
        {
            this.Barkod = Barkod;
            this.Adet = Adet;
        }

        public MdlBarkodAdet(string Barkod, int Adet, string ElementId)
        {
            this.Barkod = Barkod;
            this.Adet = Adet;
            this.ElementId = ElementId;
        }

        public MdlBarkodAdet(string Barkod, int Adet, string ElementId, string IlacAdi)
        {
            this.Barkod = Barkod;
            this.Adet = Adet;
            this.ElementId = ElementId;
            this.IlacAdi = IlacAdi;
        }

        /// <summary>
        /// The eczaneFarki argument is stored in ToplamEczaneFarki. In the parameter order
        /// SgkEtkinKod comes before UrunId, so positional callers must keep that order.
        /// </summary>
        public MdlBarkodAdet(string Barkod, int Adet, string ElementId, string IlacAdi, string SgkEtkinKod, int UrunId, decimal eczaneFarki)
        {
            this.Barkod = Barkod;
            this.Adet = Adet;
            this.ElementId = ElementId;
            this.IlacAdi = IlacAdi;
            this.UrunId = UrunId;
            this.SgkEtkinKod = SgkEtkinKod;
            this.ToplamEczaneFarki = eczaneFarki;
        }

        #region Properties
        [DataMember]
        public string ElementId { get; set; }
        [DataMember]
        public string IlacAdi { get; set; }
        [DataMember]
        public string Barkod { get; set; }
        [DataMember]
        public int Adet { get; set; }
        [DataMember]
        public string SgkEtkinKod { get; set; }
        [DataMember]
        public int UrunId { get; set; }
        [DataMember]
        public int StokMiktari { get; set; }
        [DataMember]
        public int KritikStokMiktari { get; set; }
        [DataMember]
        public string RafYeri { get; set; }
        [DataMember]
        public decimal ToplamEczaneFarki { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Builds three newline-separated labelled lines. For Barkod "123", Adet 2 and UrunId 7 it
        /// yields "Ürün Barkod :123\nÜrün Adeti :2\nÜrün Id :7". A null Barkod is concatenated as
        /// empty text rather than throwing.
        /// </summary>
        public override string ToString()
        {
            return string.Concat(string.Concat(string.Empty + "Ürün Barkod :" + Barkod, "\nÜrün Adeti :", Adet), "\nÜrün Id :", UrunId);
        }
        #endregion

    }
}
