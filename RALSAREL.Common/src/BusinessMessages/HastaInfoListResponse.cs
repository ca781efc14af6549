/*
 * Response returning a list of HastaInfo records, each a flat data contract whose lowercase member
 * names become the serialized element names unchanged.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects;

namespace RALSAREL.Common.BusinessMessages
{
    [DataContract]
    public class HastaInfoListResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<HastaInfo> HastaBilgisiListesi { get; set; }
    }

    [DataContract]
    public class HastaInfo
    {
        /// <summary>
        /// The int members id and cari_tipi default to 0 when absent from the payload.
        /// </summary>
        [DataMember]
        public int id { get; set; }
        [DataMember]
        public string unvani { get; set; }
        [DataMember]
        public string carikisaadi { get; set; }
        [DataMember]
        public string tckn { get; set; }
        [DataMember]
        public string tel { get; set; }
        [DataMember]
        public string gln { get; set; }
        [DataMember]
        public int cari_tipi { get; set; }
    }
}
