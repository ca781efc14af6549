/*
 * Request that sends one string, ReceteNo, as its only data member.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    [DataContract]
    public class MedulaReceteAktarimKontrolRequest : BaseBusinessRequest
    {
        [DataMember]
        public string ReceteNo { get; set; }
    }
}
