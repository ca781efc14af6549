/*
 * Request that wraps one EreceteDetay object as its only data member.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    [DataContract]
    public class EreceteDetayKaydetRequest : BaseBusinessRequest
    {
        [DataMember]
        public EreceteDetay receteDetay { get; set; }
    }
}
