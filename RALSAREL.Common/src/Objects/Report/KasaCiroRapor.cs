/*
 * Shapes a till turnover report: a date range over a list of sections, each with a title and rows
 * of cash, card and total amounts as text, plus flags for how a row is drawn.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Report
{
    [DataContract]
    public class KasaCiroRapor
    {
        public DateTime BaslangicTarih { get; set; }
        public DateTime BitisTarih { get; set; }
        public List<KasaCiroRaporObject> RaporList { get; set; }

        /// <summary>
        /// Starts RaporList empty so sections can be added at once; the public setter can still
        /// replace it, even with null.
        /// </summary>
        public KasaCiroRapor()
        {
            this.RaporList = new List<KasaCiroRaporObject>();
        }
    }


    [DataContract]
    public class KasaCiroRaporObject
    {
        [DataMember]
        public string Baslik { get; set; }

        [DataMember]
        public List<KasaCiroRaporListObject> Liste { get; set; }

        [DataMember]
        public bool GrupBaslik { get; set; }

        /// <summary>
        /// Starts Liste empty for the same reason. DataContractSerializer does not run constructors
        /// when reading, so a deserialized section missing Liste keeps it null.
        /// </summary>
        public KasaCiroRaporObject()
        {
            this.Liste = new List<KasaCiroRaporListObject>();
        }
    }

    [DataContract]
    public class KasaCiroRaporListObject
    {
        [DataMember]
        public string Isim { get; set; }

        [DataMember]
        public string Nakit { get; set; }

        [DataMember]
        public string KrediKarti { get; set; }

        [DataMember]
        public string Toplam { get; set; }

        [DataMember]
        public bool ToplamSatirimi { get; set; }

        [DataMember]
        public bool SadeceToplamGoster { get; set; }

        [DataMember]
        public bool SadeceToplamGosterIsimsiz { get; set; }

        [DataMember]
        public string BacgroundRGB { get; set; }
    }
}
