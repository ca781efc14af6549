using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Groups.UrunGrup
{
    /// <summary>
    /// Keyword has no DataMember attribute, so it is not serialized under the data contract.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class UrunGrupKeywordInsertRequest : BaseBusinessRequest
    {
        public ralsarel_tbl_urun_grup_keyword Keyword { get; set; }
    }
}
