/*
 * Request keyed by two strings, ereceteNo and tcNo, both null unless set.
 */
using System.Runtime.Serialization;
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.ERecete
{
    [DataContract]
    public class SorgulananEReceteDeleteObjectRequest : BaseBusinessRequest
    {
        [DataMember]
        public string ereceteNo { get; set; }

        [DataMember]
        public string tcNo { get; set; }
    }
}
