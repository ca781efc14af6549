/*
 * Request with a row id, a not text and an int kullanici, defaulting to 0 or null.
 */
using System.Runtime.Serialization;
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.ERecete
{
    [DataContract]
    public class SorgulananEReceteNotUpdateObjectRequest : BaseBusinessRequest
    {
        [DataMember]
        public int id { get; set; }

        [DataMember]
        public string not { get; set; }

        [DataMember]
        public int kullanici { get; set; }
    }
}
