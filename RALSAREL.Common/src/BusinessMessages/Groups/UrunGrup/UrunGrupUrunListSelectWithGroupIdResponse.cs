using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;


namespace RALSAREL.Common.BusinessMessages.Groups.UrunGrup
{
    /// <summary>
    /// UrunList is an array, unlike the lists used elsewhere; both members have DataMember.
    /// </summary>
    [DataContract]
    public class UrunGrupUrunListSelectWithGroupIdResponse : BaseBusinessResponse
    {
        [DataMember]
        public ralsarel_view_mustahzar_static_data[] UrunList { get; set; }
        [DataMember]
        public ralsarel_tbl_urun_grup UrunGrup { get; set; }
    }
}
