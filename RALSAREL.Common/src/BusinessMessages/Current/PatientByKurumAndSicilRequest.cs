/*
 * Request message pairing an int kurumId with a string sicilNo, both data members.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current
{
    [DataContract]
    public class PatientByKurumAndSicilRequest : BaseBusinessRequest
    {
        [DataMember]
        public int kurumId { get; set; }
        [DataMember]
        public string sicilNo { get; set; }
    }
}
