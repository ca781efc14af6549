/*
 * Returns one int FaturaId, which is 0 if the server never sets it.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class SatisFaturaIdSelectByIslemNoResponse : BaseBusinessResponse
    {
        [DataMember]
        public int FaturaId { get; set; }
    }
}
