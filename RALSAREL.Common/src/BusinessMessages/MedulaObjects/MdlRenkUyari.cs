/*
 * A result row that pairs Renk with an Uyari text and may tie them to a ReceteNo, a barcode or a
 * karekod. Stock, price and status fields are set afterwards through properties. Each of the five
 * constructors fills a different subset and leaves the rest at their defaults. SonlandirmaDurum is
 * treated as a bit set and tested by SonlandirmaDurumKontrol.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    [DataContract]
    public class MdlRenkUyari
    {
        public MdlRenkUyari(string Renk, string Uyari)
        {
            this.Renk = Renk;
            this.Uyari = Uyari;
        }
        public MdlRenkUyari(string Renk, string Uyari, string barkod, string BarkodElementId)
        {
            this.Renk = Renk;
            this.BarkodElementId = BarkodElementId;
            this.Barkod = barkod;
            this.Uyari = Uyari;
        }
        public MdlRenkUyari(string Renk, string Uyari, string ReceteNo)
        {
            this.Renk = Renk;
            this.ReceteNo = ReceteNo;
            this.Uyari = Uyari;
        }

        /// <summary>
        /// A four-argument call with a bool fourth argument binds here and not to the next
        /// overload, because C# prefers the candidate that needs no default values. In the same
        /// way, three strings bind to the overload above.
        /// </summary>
        public MdlRenkUyari(string Renk, string Uyari, string ReceteNo, bool ReceteKayitlimi)
        {
            this.Renk = Renk;
            this.ReceteNo = ReceteNo;
            this.Uyari = Uyari;
            this.ReceteKayitlimi = ReceteKayitlimi;
        }

        /// <summary>
        /// Reached only when ReceteDurumu or karekod is passed; ReceteKayitlimi then defaults to
        /// false.
        /// </summary>
        public MdlRenkUyari(string Renk, string Uyari, string ReceteNo, bool ReceteKayitlimi = false, string ReceteDurumu = null, string karekod = null)
        {
            this.Renk = Renk;
            this.ReceteNo = ReceteNo;
            this.Uyari = Uyari;
            this.ReceteKayitlimi = ReceteKayitlimi;
            this.ReceteDurumu = ReceteDurumu;
            this.Karekod = karekod;
        }

        [DataMember]
        public string Renk { get; set; }

        [DataMember]
        public bool ERecete { get; set; }

        [DataMember]
        public bool ReceteKayitlimi { get; set; }

        [DataMember]
        public string YazdirilabilirTarih { get; set; }

        [DataMember]
        public string ReceteDurumu { get; set; }

        [DataMember]
        public string BarkodElementId { get; set; }

        [DataMember]
        public string ReceteNo { get; set; }

        [DataMember]
        public string Barkod { get; set; }

        [DataMember]
        public string Karekod { get; set; }

        [DataMember]
        public string Uyari { get; set; }


        [DataMember]
        public string Kullanici { get; set; }


        [DataMember]
        public bool KontrolGerekli { get; set; }

        [DataMember]
        public string FarmaInboxBildirim { get; set; }

        [DataMember]
        public int Adet { get; set; }

        [DataMember]
        public int StokMiktari { get; set; }

        [DataMember]
        public decimal PSF { get; set; }

        [DataMember]
        public int KritikStokMiktari { get; set; }

        [DataMember]
        public string RafYeri { get; set; }

        [DataMember]
        public bool UyariKontrol { get; set; }

        [DataMember]
        public int SonlandirmaDurum { get; set; }

        [DataMember]
        public Constants.Enums.ProjectEnums.GelecekFiyatDegisimDurumu ChangeFuturePrice { get; set; }

        #region Methods
        /// <summary>
        /// True only when every bit of durum is set. With SonlandirmaDurum 6 (binary 110), a durum
        /// of 2 gives 6&amp;2=2 and true, and a durum of 1 gives 0 and false. A durum of 0 always
        /// gives true.
        /// </summary>
        public bool SonlandirmaDurumKontrol(RALSAREL.Common.Objects.Constants.Enums.MedulaEnum.SonlandirmaDurum durum)
        {
            return (SonlandirmaDurum & (int)durum) == (int)durum;
        }
        #endregion
    }
}
