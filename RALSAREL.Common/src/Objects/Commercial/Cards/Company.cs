/*
 * Name and code pair serialized as a data contract, the same shape as Branch.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Commercial.Cards
{
    [DataContract]
    public class Company
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Code { get; set; }
    }
}
