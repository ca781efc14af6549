using RALSAREL.Common.Objects.DataBaseTypes;


namespace RALSAREL.Common.BusinessMessages.Groups.UrunGrup
{
    /// <summary>
    /// KeywordId returns the id of the inserted keyword.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class UrunGrupKeywordInsertResponse : BaseBusinessResponse
    {
        [System.Runtime.Serialization.DataMemberAttribute]
        public int KeywordId { get; set; }
    }
}
