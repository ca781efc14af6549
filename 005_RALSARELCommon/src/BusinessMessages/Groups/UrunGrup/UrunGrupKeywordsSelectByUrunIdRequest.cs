using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Groups.UrunGrup
{
    /// <summary>
    /// UrunId has no DataMember attribute, so under DataContract serialization it is not sent.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class UrunGrupKeywordsSelectByUrunIdRequest : BaseBusinessRequest
    {
        public int UrunId { get; set; }

    }
}
