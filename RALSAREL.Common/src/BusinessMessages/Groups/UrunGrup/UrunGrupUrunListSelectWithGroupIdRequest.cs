using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;


namespace RALSAREL.Common.BusinessMessages.Groups.UrunGrup
{
    /// <summary>
    /// GroupId and UrunGrup both have DataMember, so both are sent under
    /// DataContract serialization.
    /// </summary>
    [DataContract]
    public class UrunGrupUrunListSelectWithGroupIdRequest : BaseBusinessRequest
    {
        [DataMember]
        public int GroupId { get; set; }

        [DataMember]
        public ralsarel_tbl_urun_grup UrunGrup { get; set; }
    }
}
