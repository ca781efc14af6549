/*
 * Request message pairing a gln string with an int id, both serialized as data members.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current
{
    [DataContract]
    public class CariGlnExistRequest : BaseBusinessRequest
    {
        [DataMember]
        public string gln { get; set; }

        [DataMember]
        public int id { get; set; }
    }
}
