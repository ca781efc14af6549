/*
 * Describes one drug line on the back of a prescription: its name, two integer counts, and price,
 * discount, tax and category values held as display strings.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Selling
{
    [DataContract]
    public class ReceteArkasiIlac
    {
        [DataMember]
        public string IlacAdi { get; set; }
        /// <summary>
        /// Adet and IlacMiktari are the only numeric members, so they can be summed or compared
        /// without parsing, while every amount below is text.
        /// </summary>
        [DataMember]
        public int Adet { get; set; }
        [DataMember]
        public int IlacMiktari { get; set; }
        [DataMember]
        public string Perakende { get; set; }
        [DataMember]
        public string Iskontolu { get; set; }
        [DataMember]
        public string KurumFiyat { get; set; }
        [DataMember]
        public string Fark { get; set; }
        [DataMember]
        public string Tutar { get; set; }
        [DataMember]
        public string Kdv { get; set; }
        [DataMember]
        public string Kki { get; set; }
        [DataMember]
        public string IslemTuru { get; set; }
        [DataMember]
        public string Aciklama { get; set; }
        [DataMember]
        public string PSF { get; set; }
        [DataMember]
        public string KamuFiyati { get; set; }
        [DataMember]
        public string KamuOdenen { get; set; }
        /// <summary>
        /// Normal, Raporlu, IlacBeraberi and Bedelli are separate strings rather than one enum, so
        /// a line may set any mix of them.
        /// </summary>
        [DataMember]
        public string Normal { get; set; }
        [DataMember]
        public string Raporlu { get; set; }
        [DataMember]
        public string IlacBeraberi { get; set; }
        [DataMember]
        public string Bedelli { get; set; }
        [DataMember]
        public string FiyatFark { get; set; }
        [DataMember]
        public string IskontoOrani { get; set; }
        [DataMember]
        public string KdvliTutar { get; set; }
    }
}
