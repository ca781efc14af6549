using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Groups.UrunGrup
{
    /// <summary>
    /// KeywordId selects the keyword to delete.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class UrunGrupKeywordDeleteRequest : BaseBusinessRequest
    {
        [System.Runtime.Serialization.DataMemberAttribute]
        public int KeywordId { get; set; }
    }
}
