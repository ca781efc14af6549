/*
 * Request for one product by int UrunId, carrying a KarekodluSayim flag, an int StokMiktar and a
 * list of ralsarel_tbl_qr_kod rows; nothing here ties StokMiktar to the length of that list.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Sayim
{
    [DataContract]
    public class StokIslemeKapatRequest : BaseBusinessRequest
    {
        [DataMember]
        public int UrunId { get; set; }

        [DataMember]
        public bool KarekodluSayim { get; set; }

        [DataMember]
        public int StokMiktar { get; set; }

        [DataMember]
        public List<ralsarel_tbl_qr_kod> KarekodListe { get; set; }
    }
}
