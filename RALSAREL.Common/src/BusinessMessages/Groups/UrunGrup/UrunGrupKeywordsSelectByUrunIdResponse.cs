using System.Collections.Generic;
using RALSAREL.Common.Objects.DataBaseTypes;


namespace RALSAREL.Common.BusinessMessages.Groups.UrunGrup
{
    /// <summary>
    /// KeywordList has a DataMember attribute, so under DataContract serialization it is
    /// transmitted.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class UrunGrupKeywordsSelectByUrunIdResponse : BaseBusinessResponse
    {
        [System.Runtime.Serialization.DataMemberAttribute]
        public List<ralsarel_view_urun_grup_keyword> KeywordList { get; set; }
    }
}
