/*
 * Data contract describing one file through a FileInfo, its name, subfolder and address strings,
 * and two counts, KarekodAdet and BarkodAdet.
 */
using System.IO;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Sayim
{
    [DataContract]
    public class SayimDosyaBilgi
    {
        [DataMember]
        public FileInfo DosyaBilgi { get; set; }

        [DataMember]
        public string DosyaAdi { get; set; }

        [DataMember]
        public string AltKlasorAdi { get; set; }

        /// <summary>
        /// These strings are set on their own, and nothing here keeps them in step with DosyaBilgi.
        /// </summary>
        [DataMember]
        public string DosyaAdres { get; set; }

        [DataMember]
        public string TamAdres { get; set; }

        [DataMember]
        public int KarekodAdet { get; set; }

        [DataMember]
        public int BarkodAdet { get; set; }
    }

}
