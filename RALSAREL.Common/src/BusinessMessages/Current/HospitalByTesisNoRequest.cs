/*
 * Request message whose only data member is the string tesisNo.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current
{
    [DataContract]
    public class HospitalByTesisNoRequest : BaseBusinessRequest
    {
        [DataMember]
        public string tesisNo { get; set; }
    }
}
