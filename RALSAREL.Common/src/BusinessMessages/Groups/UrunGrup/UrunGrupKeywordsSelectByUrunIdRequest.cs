using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Groups.UrunGrup
{
    /// <summary>
    /// UrunId has a DataMember attribute, so under DataContract serialization it is sent.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class UrunGrupKeywordsSelectByUrunIdRequest : BaseBusinessRequest
    {
        [System.Runtime.Serialization.DataMemberAttribute]
        public int UrunId { get; set; }

    }
}
