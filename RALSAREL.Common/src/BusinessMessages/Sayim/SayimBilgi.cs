/*
 * Response contract that pairs one ralsarel_tbl_sayim_urun_bilgi record with a list of
 * ralsarel_view_sayim_karekod_bilgi rows; SayimKapatRequest sends a list of these.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Sayim
{
    [DataContract]
    public class SayimBilgi : BaseBusinessResponse
    {
        [DataMember]
        public ralsarel_tbl_sayim_urun_bilgi UrunSayimBilgi { get; set; }

        [DataMember]
        public List<ralsarel_view_sayim_karekod_bilgi> UrunSayimKarekodBilgi { get; set; }
    }
}
