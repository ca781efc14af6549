/*
 * Request message carrying a list of tckn strings as its single data member.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current
{
    [DataContract]
    public class PatientByTcknListRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<string> tckn { get; set; }
    }
}
