/*
 * Request message whose only data member is the string tckn.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current
{
    [DataContract]
    public class PatientBtTCKNRequest : BaseBusinessRequest
    {
        [DataMember]
        public string tckn { get; set; }
    }
}
