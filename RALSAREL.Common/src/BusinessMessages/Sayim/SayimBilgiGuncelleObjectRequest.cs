/*
 * Single-item request that joins a ralsarel_tbl_sayim_alt_sayim record, a
 * ralsarel_tbl_sayim_urun_bilgi record, its karekod rows, a SayimBilgiGuncellemeIslemTipi value
 * and an int count; SayimBilgiGuncelleListObject reuses it for list items.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;


namespace RALSAREL.Common.BusinessMessages.Sayim
{
    [DataContract]
    public class SayimBilgiGuncelleObjectRequest : BaseBusinessRequest
    {
        [DataMember]
        public ralsarel_tbl_sayim_alt_sayim AltSayimBilgi { get; set; }

        [DataMember]
        public ralsarel_tbl_sayim_urun_bilgi UrunSayimBilgi { get; set; }

        [DataMember]
        public List<ralsarel_tbl_sayim_karekod_bilgi> UrunSayimKarekodBilgi { get; set; }

        /// <summary>
        /// An enum, so an unset value arrives as the enum's zero value.
        /// </summary>
        [DataMember]
        public SayimBilgiGuncellemeIslemTipi IslemTipi { get; set; }

        /// <summary>
        /// Added quantity, carried with the request across the service boundary.
        /// </summary>
        [DataMember]
        public int EklenenAdet { get; set; }
    }
}
