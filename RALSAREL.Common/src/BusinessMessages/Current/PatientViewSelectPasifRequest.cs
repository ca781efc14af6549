/*
 * Request message whose only data member is the bool Pasif.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current
{
    [DataContract]
    public class PatientViewSelectPasifRequest : BaseBusinessRequest
    {
        [DataMember]
        public bool Pasif { get; set; }
    }
}
