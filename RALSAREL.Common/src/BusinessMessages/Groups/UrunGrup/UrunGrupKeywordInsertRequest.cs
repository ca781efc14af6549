using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Groups.UrunGrup
{
    /// <summary>
    /// Keyword has a DataMember attribute, so it is serialized under the data contract.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class UrunGrupKeywordInsertRequest : BaseBusinessRequest
    {
        [System.Runtime.Serialization.DataMemberAttribute]
        public ralsarel_tbl_urun_grup_keyword Keyword { get; set; }
    }
}
