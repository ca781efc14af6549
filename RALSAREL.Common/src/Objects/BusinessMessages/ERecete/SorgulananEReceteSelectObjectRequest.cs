/*
 * Request whose only member is the ereceteSilindi flag, false unless set.
 */
using System.Runtime.Serialization;
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.ERecete
{
    [DataContract]
    public class SorgulananEReceteSelectObjectRequest : BaseBusinessRequest
    {
        [DataMember]
        public bool ereceteSilindi { get; set; }
    }
}
