/*
 * Groups one ralsarel_tbl_satis_iade_fatura_kalem with a ralsarel_tbl_satis_iade_qr_kod list, a
 * UrunSatisBilgi list and a decimal SeciliFiyat. It is the item type of
 * SatisIadeFaturaInsertRequest.SatisIadeKalemler.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class SatisIadeFaturaKalemBilgi : BaseBusinessResponse
    {
        [DataMember]
        public ralsarel_tbl_satis_iade_fatura_kalem FaturaKalemBilgi { get; set; }

        [DataMember]
        public List<ralsarel_tbl_satis_iade_qr_kod> KalemQrKodList { get; set; }

        [DataMember]
        public List<UrunSatisBilgi> UrunSatisBilgiList { get; set; }

        [DataMember]
        public decimal SeciliFiyat { get; set; }
    }
}
