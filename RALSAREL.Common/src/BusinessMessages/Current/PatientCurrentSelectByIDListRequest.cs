/*
 * Request message carrying a list of int IDs as its only data member.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current
{
    [DataContract]
    public class PatientCurrentSelectByIDListRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<int> IDs { get; set; }
    }
}
