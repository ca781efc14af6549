/*
 * Request message pairing an int hastaId with a string tel, both data members.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current
{
    [DataContract]
    public class PatientGsmUpdateRequest : BaseBusinessRequest
    {
        [DataMember]
        public int hastaId { get; set; }
        [DataMember]
        public string tel { get; set; }
    }
}
