/*
 * Request that identifies one sales invoice by SatisFaturaId, an integer that is 0 if left unset.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContractAttribute]
    public class SatisLogGetirRequest : BaseBusinessRequest
    {
        [DataMemberAttribute]
        public int SatisFaturaId { get; set; }
    }
}
