/*
 * Response returning an array of SatisFiyatiBelirlemeBilgisi records in FiyatBelirlemeBilgisi.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Mustahzar
{
    [DataContract]
    public class GetSellingPriceInfoResponse : BaseBusinessResponse
    {
        [DataMember]
        public SatisFiyatiBelirlemeBilgisi[] FiyatBelirlemeBilgisi { get; set; }
    }
}
