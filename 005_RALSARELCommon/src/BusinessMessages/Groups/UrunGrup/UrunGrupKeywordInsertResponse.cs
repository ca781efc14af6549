using RALSAREL.Common.Objects.DataBaseTypes;


namespace RALSAREL.Common.BusinessMessages.Groups.UrunGrup
{
    /// <summary>
    /// KeywordId returns the id of the inserted keyword; it has no DataMember attribute.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class UrunGrupKeywordInsertResponse : BaseBusinessResponse
    {
        public int KeywordId { get; set; }
    }
}
