/*
 * Request message pairing one int GroupId with a PatientList of int ids, so a single group value
 * comes with many ids.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current
{
    [DataContract]
    public class PatientCurrentGroupUpdateListRequest : BaseBusinessRequest
    {
        [DataMember]
        public int GroupId { get; set; }
        [DataMember]
        public List<int> PatientList { get; set; }
    }
}
