/*
 * Carries everything printed on the back of a prescription as one data contract: pharmacy, patient
 * and institution header text, money values already formatted as strings, and two lists for drug
 * lines and scanned codes. ManuelRecete is the only flag in it.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Selling
{
    [DataContract]
    public class ReceteArkasiCiktisiArgs
    {
        /// <summary>
        /// Totals are strings, so the printout shows the caller's formatting as it is and no
        /// arithmetic happens here.
        /// </summary>
        [DataMember]
        public string ReceteToplami { get; set; }
        [DataMember]
        public string BrutToplam { get; set; }
        [DataMember]
        public string HastaKatilimPayi { get; set; }
        [DataMember]
        public string KurumIndirimi { get; set; }
        [DataMember]
        public string GenelToplam { get; set; }
        [DataMember]
        public string EczaciAdi { get; set; }
        [DataMember]
        public string EczaneAdi { get; set; }
        [DataMember]
        public string IlaclariAldimYazisi { get; set; }
        [DataMember]
        public string ReceteTarihi { get; set; }
        [DataMember]
        public string AlinisTarihi { get; set; }
        [DataMember]
        public string HastaTckn { get; set; }
        [DataMember]
        public string DefterNoKurumKodu { get; set; }
        [DataMember]
        public string ProtokolNo { get; set; }
        [DataMember]
        public string KurumSicilNo { get; set; }
        [DataMember]
        public string HastaAdi { get; set; }
        [DataMember]
        public string TelefonNo { get; set; }
        /// <summary>
        /// Each contribution comes as an Elden string and a Maastan string, and the two are filled
        /// independently.
        /// </summary>
        [DataMember]
        public string MuayeneUcretiElden { get; set; }
        [DataMember]
        public string MuayeneUcretiMaastan { get; set; }
        [DataMember]
        public string ReceteKatkiPayiElden { get; set; }
        [DataMember]
        public string ReceteKatkiPayiMaastan { get; set; }
        [DataMember]
        public string Adres { get; set; }
        [DataMember]
        public string FiyatFarki { get; set; }
        [DataMember]
        public string ToplamPSF { get; set; }
        [DataMember]
        public string KurumAdi { get; set; }
        [DataMember]
        public string OdenecekTutar { get; set; }
        /// <summary>
        /// Neither list is created by this class, so both stay null until the caller assigns them.
        /// </summary>
        [DataMember]
        public List<ReceteArkasiIlac> IlacListesi { get; set; }
        [DataMember]
        public List<ReceteArkasiKarekod> Karekod { get; set; }
        [DataMember]
        public bool ManuelRecete { get; set; }
        /// <summary>
        /// These four totals sit beside the earlier ones as separate strings, and nothing here
        /// keeps them consistent with each other.
        /// </summary>
        [DataMember]
        public string AraToplam { get; set; }
        [DataMember]
        public string IndirimToplam { get; set; }
        [DataMember]
        public string MuayeneUcreti { get; set; }
        [DataMember]
        public string KurumOdenecek { get; set; }

        [DataMember]
        public string DoktorAdi { get; set; }

        [DataMember]
        public string ReceteSeriNo { get; set; }

        [DataMember]
        public string ReceteNo { get; set; }

        [DataMember]
        public string ITSBildirimNo { get; set; }

    }
}
