/*
 * Response that mirrors the request's three record members, leaving out IslemTipi and EklenenAdet,
 * and adds MukerrerKarekod as a second list of the same karekod row type.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Sayim
{
    [DataContract]
    public class SayimBilgiGuncelleObjectResponse : BaseBusinessResponse
    {
        [DataMember]
        public ralsarel_tbl_sayim_alt_sayim AltSayimBilgi { get; set; }

        [DataMember]
        public ralsarel_tbl_sayim_urun_bilgi UrunSayimBilgi { get; set; }

        [DataMember]
        public List<ralsarel_tbl_sayim_karekod_bilgi> UrunSayimKarekodBilgi { get; set; }

        [DataMember]
        public List<ralsarel_tbl_sayim_karekod_bilgi> MukerrerKarekod { get; set; }
    }
}
