/*
 * Sends one ralsarel_tbl_satis_iade_fatura record in IadeFatura together with
 * SatisIadeFaturaKalemBilgi items in SatisIadeKalemler and ralsarel_tbl_cari_hareket_v2 records in
 * IadeCariHareket.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class SatisIadeFaturaInsertRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<ralsarel_tbl_cari_hareket_v2> IadeCariHareket { get; set; }

        [DataMember]
        public ralsarel_tbl_satis_iade_fatura IadeFatura { get; set; }

        [DataMember]
        public List<SatisIadeFaturaKalemBilgi> SatisIadeKalemler { get; set; }

        [DataMember]
        public bool HastaCariHareketKaydetme { get; set; }

        /// <summary>
        /// A plain int, so it arrives as 0 when unset.
        /// </summary>
        [DataMember]
        public int satis_fatura_id { get; set; }
    }
}
