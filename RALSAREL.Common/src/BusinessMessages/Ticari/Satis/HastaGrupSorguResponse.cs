/*
 * Returns two lists for a GrupId. VeresiyeGrup holds plain ralsarel_tbl_cari_hasta records.
 * EmanetGrup holds HastaGrupEmanet items, and each item joins one ralsarel_view_emanet row with
 * one ralsarel_tbl_qr_kod record.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class HastaGrupSorguResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_tbl_cari_hasta> VeresiyeGrup { get; set; }
        [DataMember]
        public List<HastaGrupEmanet> EmanetGrup { get; set; }        
    }

    [DataContract]
    public class HastaGrupEmanet
    {
        [DataMember]
        public ralsarel_view_emanet EmanetBilgi { get; set; }

        [DataMember]
        public ralsarel_tbl_qr_kod QrObject { get; set; }

    }
}
