/*
 * Response message whose only data member is the bool flag deletable.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current
{
    [DataContract]
    public class CariDeletableResponse : BaseBusinessResponse
    {
        [DataMember]
        public bool deletable { get; set; }
    }
}
