/*
 * Response carrying a list of SayimBilgiGuncelleListObject items, the same type the list request
 * sends, plus a separate MukerrerKarekod list of karekod rows; either list may be null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Sayim
{
    [DataContract]
    public class SayimBilgiGuncelleObjecListResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<SayimBilgiGuncelleListObject> GuncellemeBilgiList { get; set; }

        [DataMember]
        public List<ralsarel_tbl_sayim_karekod_bilgi> MukerrerKarekod { get; set; }
    }
}
