using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Groups.UrunGrup
{
    /// <summary>
    /// The inverse of the keyword match request: one KeywordId is linked to many products. Both
    /// members have DataMember.
    /// </summary>
    [DataContract]
    public class UrunGrupKeywordMatchInsertUrunIdListRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<int> UrunIdList { get; set; }
        [DataMember]
        public int KeywordId { get; set; }
    }
}
