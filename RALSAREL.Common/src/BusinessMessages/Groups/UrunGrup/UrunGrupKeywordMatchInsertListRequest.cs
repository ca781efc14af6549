using System.Collections.Generic;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Groups.UrunGrup
{
    /// <summary>
    /// Links every id in KeywordIdList to the single UrunId. Both members have DataMember, so
    /// both are serialized under the data contract.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class UrunGrupKeywordMatchInsertListRequest : BaseBusinessRequest
    {
        [System.Runtime.Serialization.DataMemberAttribute]
        public int UrunId { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        public List<int> KeywordIdList { get; set; }
    }
}
