/*
 * Response carrying the bool SilmeBasarili, false unless a handler sets it.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Sayim
{
    [DataContract]
    public class SayimDeleteResponse : BaseBusinessResponse
    {
        [DataMember]
        public bool SilmeBasarili { get; set; }
    }
}
