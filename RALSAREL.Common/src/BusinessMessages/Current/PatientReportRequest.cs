/*
 * Request message whose only data member is the int hastaId.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current
{
    [DataContract]
    public class PatientReportRequest : BaseBusinessRequest
    {
        [DataMember]
        public int hastaId { get; set; }
    }
}
