/*
 * Returns a single int Id, which is 0 unless the server assigns a value.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class SatisFaturaSelectLastIdResponse : BaseBusinessResponse
    {
        [DataMember]
        public int Id { get; set; }
    }
}
