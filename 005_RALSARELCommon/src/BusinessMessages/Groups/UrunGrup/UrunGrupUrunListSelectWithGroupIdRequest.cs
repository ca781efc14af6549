using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;


namespace RALSAREL.Common.BusinessMessages.Groups.UrunGrup
{
    /// <summary>
    /// Both GroupId and UrunGrup are present without DataMember, so neither is sent under
    /// DataContract serialization.
    /// </summary>
    [DataContract]
    public class UrunGrupUrunListSelectWithGroupIdRequest : BaseBusinessRequest
    {
        public int GroupId { get; set; }

        public ralsarel_tbl_urun_grup UrunGrup { get; set; }
    }
}
