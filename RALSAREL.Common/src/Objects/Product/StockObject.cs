/*
 * Data-contract row types for grids, each only carrying values. They cover per-item lines, totals
 * keyed by date, by group and by a plain string, per-product figures, and a QR count summary.
 * Every property is a DataMember under its own name, and no row derives one field from another.
 */
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Product
{
    [DataContract]
    public class SatisRaporUrunselGridObject
    {
        /// <summary>
        /// SiraNo is a plain int set by the filler, and nothing here numbers the rows.
        /// </summary>
        [DataMember]
        public int SiraNo { get; set; }

        /// <summary>
        /// urun_id and UrunId, like urun_adi and UrunAdi below, are separate members that nothing
        /// keeps equal. Fill whichever one the consumer binds to, or both.
        /// </summary>
        [DataMember]
        public int urun_id { get; set; }
        [DataMember]
        public int UrunId { get; set; }

        [DataMember]
        public string Barkod { get; set; }
        [DataMember]
        public string UrunAdi { get; set; }
        [DataMember]
        public string HastaAdiSoyadi { get; set; }

        [DataMember]
        public string Aciklama { get; set; }

        /// <summary>
        /// UrunAdet is an int while ToplamTutar is a decimal. In the total rows, ToplamKutu is a
        /// decimal too.
        /// </summary>
        [DataMember]
        public int UrunAdet { get; set; }
        [DataMember]
        public decimal ToplamTutar { get; set; }
        [DataMember]
        public DateTime Tarih { get; set; }

        [DataMember]
        public string urun_adi { get; set; }
    }

    [DataContract]
    public class SatisRaporTarihselToplamGridObject
    {
        [DataMember]
        public DateTime Tarih { get; set; }
        [DataMember]
        public decimal ToplamTutar { get; set; }
        [DataMember]
        public decimal ToplamKutu { get; set; }
    }

    [DataContract]
    public class SatisRaporGrupsalToplamGridObject
    {
        [DataMember]
        public string GrupAdi { get; set; }
        [DataMember]
        public int GrupId { get; set; }
        [DataMember]
        public int UrunId { get; set; }
        [DataMember]
        public decimal ToplamTutar { get; set; }
        [DataMember]
        public decimal ToplamKutu { get; set; }
        /// <summary>
        /// ParentId is a plain int with 0 as its default, so an unset value cannot be told apart
        /// from a real id of 0.
        /// </summary>
        [DataMember]
        public int ParentId { get; set; }
    }

    [DataContract]
    public class SatisRaporUrunBazliGridObject
    {
        [DataMember]
        public int urun_id { get; set; }
        [DataMember]
        public int UrunId { get; set; }
        [DataMember]
        public string Barkod { get; set; }
        [DataMember]
        public string UrunAdi { get; set; }
        [DataMember]
        public int UrunAdet { get; set; }
        [DataMember]
        public decimal ToplamTutar { get; set; }
        [DataMember]
        public decimal ToplamNetTutar { get; set; }
        [DataMember]
        public int StokMiktari { get; set; }
        [DataMember]
        public int KritikStokMiktari { get; set; }
        [DataMember]
        public string urun_adi { get; set; }
        [DataMember]
        public int urun_grup_id { get; set; }
        /// <summary>
        /// BirimMaliyet, ToplamMaliyet and both profitability fields are stored as given. The class
        /// does no arithmetic, so each must be set alongside ToplamTutar and ToplamNetTutar.
        /// </summary>
        [DataMember]
        public decimal BirimMaliyet { get; set; }
        [DataMember]
        public decimal ToplamMaliyet { get; set; }
        [DataMember]
        public decimal ToplamUrunKarlilik { get; set; }
        [DataMember]
        public decimal ToplamUrunYuzdeselKarlilik { get; set; }
    }

    [DataContract]
    public class SatisRaporUreticiToplamGridObject
    {
        [DataMember]
        public string Uretici { get; set; }

        [DataMember]
        public decimal ToplamTutar { get; set; }

        [DataMember]
        public decimal ToplamKutu { get; set; }
    }

    [DataContract]
    public class QRKodOzetBilgiGridObject
    {
        [DataMember]
        public int UrunId { get; set; }

        [DataMember]
        public string Barkod { get; set; }

        [DataMember]
        public string UrunAdi { get; set; }

        [DataMember]
        public string Firma { get; set; }

        [DataMember]
        public int KarekodMiktar { get; set; }
    }
}
