/*
 * Data contract request with five string fields, adi, soyadi, tel, doktor_tipi and brans, each
 * null when unset; doktor_tipi is held as a string, not a numeric code.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current.Filter
{
    [DataContract]
    public class DoktorSelectFilteredRequest : BaseBusinessRequest
    {
        [DataMember]
        public string adi { get; set; }

        [DataMember]
        public string soyadi { get; set; }

        [DataMember]
        public string tel { get; set; }

        [DataMember]
        public string doktor_tipi { get; set; }

        [DataMember]
        public string brans { get; set; }
    }
}
