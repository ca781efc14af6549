/*
 * Data contract holding a Medula user name and password, both serialized as plain strings.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.SystemTypes
{
    [DataContract()]
    public class MedulaUser
    {
        [DataMember]
        public string Username { get; set; }

        [DataMember]
        public string Password { get; set; }
    }
}
