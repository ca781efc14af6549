using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Groups.UrunGrup
{
    /// <summary>
    /// The inverse of the keyword match request: one KeywordId is linked to many products. Neither
    /// member has DataMember.
    /// </summary>
    [DataContract]
    public class UrunGrupKeywordMatchInsertUrunIdListRequest : BaseBusinessRequest
    {
        public List<int> UrunIdList { get; set; }
        public int KeywordId { get; set; }
    }
}
