/*
 * Holds one scanned code as its raw text and a display name, next to separate GTIN, SeriNo,
 * PartiNo and Miad strings.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Selling
{
    [DataContract]
    public class ReceteArkasiKarekod
    {
        [DataMember]
        public string KarekodMetin { get; set; }
        [DataMember]
        public string KarekodIsim { get; set; }
        [DataMember]
        public string GTIN { get; set; }
        [DataMember]
        public string SeriNo { get; set; }
        [DataMember]
        public string PartiNo { get; set; }
        [DataMember]
        public string Miad { get; set; }
    }
}
