/*
 * Response carrying a single bool, SilmeBasarili, which is false unless set.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Sayim
{
    [DataContract]
    public class AltSayimDeleteResponse : BaseBusinessResponse
    {
        [DataMember]
        public bool SilmeBasarili { get; set; }
    }
}
