/*
 * One IlacBilgileri entry of MdlMajistral. Adet, Tutari and FiyatFarki are strings, so callers
 * parse them before any arithmetic.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    [DataContract]
    public class MdlMajistralIlacBilgi : BaseBusinessRequest
    {
        [DataMember]
        public string Barkod { get; set; }
        [DataMember]
        public string Adi { get; set; }
        [DataMember]
        public string Adet { get; set; }
        [DataMember]
        public string Tutari { get; set; }
        [DataMember]
        public string FiyatFarki { get; set; }
    }
}
