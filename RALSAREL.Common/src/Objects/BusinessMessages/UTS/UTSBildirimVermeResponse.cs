/*
 * Response returning a single int Adet, which is 0 unless the sender sets it.
 */
using RALSAREL.Common.BusinessMessages;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.UTS
{
    [DataContract]
    public class UTSBildirimVermeResponse : BaseBusinessResponse
    {
        [DataMember]
        public int Adet { get; set; }
    }
}
