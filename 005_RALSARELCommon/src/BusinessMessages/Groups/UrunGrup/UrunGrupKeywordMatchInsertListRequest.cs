using System.Collections.Generic;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Groups.UrunGrup
{
    /// <summary>
    /// Links every id in KeywordIdList to the single UrunId. Neither member has DataMember, so
    /// neither is serialized under the data contract.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class UrunGrupKeywordMatchInsertListRequest : BaseBusinessRequest
    {
        public int UrunId { get; set; }
        public List<int> KeywordIdList { get; set; }
    }
}
