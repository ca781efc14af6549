using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Groups.UrunGrup
{
    /// <summary>
    /// KeywordId selects the keyword to delete; it has no DataMember attribute.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class UrunGrupKeywordDeleteRequest : BaseBusinessRequest
    {
        public int KeywordId { get; set; }
    }
}
