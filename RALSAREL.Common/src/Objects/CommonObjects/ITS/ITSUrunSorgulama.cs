/*
 * Data contract for an ITS product query result: a sale error message and a single
 * ralsarel_view_mustahzar_static_data record held in SonucQrKodList.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.CommonObjects.ITS
{
    [DataContract]
    public class ITSUrunSorgulama
    {
        [DataMember] public string SatisHataMesaji { get; set; }
        [DataMember] public ralsarel_view_mustahzar_static_data SonucQrKodList { get; set; }
    }
}
