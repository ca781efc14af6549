/*
 * One HammaddeBilgileri entry of MdlMajistral, with name, amount and unit each kept as a string.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    [DataContract]
    public class MdlMajistralHammaddeBilgi : BaseBusinessRequest
    {
        [DataMember]
        public string HammaddeAdi { get; set; }
        [DataMember]
        public string Miktari { get; set; }
        [DataMember]
        public string Birim { get; set; }
    }
}
