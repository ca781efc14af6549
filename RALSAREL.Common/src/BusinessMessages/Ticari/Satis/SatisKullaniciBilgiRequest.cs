/*
 * Request with one integer SatisFaturaId. DataMemberAttribute is the same attribute as DataMember.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContractAttribute]
    public class SatisKullaniciBilgiRequest : BaseBusinessRequest
    {
        [DataMemberAttribute]
        public int SatisFaturaId { get; set; }
    }
}
