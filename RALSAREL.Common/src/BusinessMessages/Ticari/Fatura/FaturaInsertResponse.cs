/*
 * Data-contract response carrying IsSucceed, FaturaId, QR results both as ralsarel_tbl_qr_kod
 * records and as HataliQrKodList strings, CariHareket and FarkliSiparisListesi. FaturaListesi
 * nests whole FaturaInsertRequest objects, so any change to that request's members also changes
 * this response's wire shape.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.BusinessMessages.Ticari.Fatura;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Fatura
{
    [DataContract]
    public class FaturaInsertResponse : BaseBusinessResponse
    {
        [DataMember]
        public bool IsSucceed { get; set; }
        [DataMember]
        public int FaturaId { get; set; }
        [DataMember]
        public List<ralsarel_tbl_qr_kod> UrunMiadQrList { get; set; }
        [DataMember]
        public List<string> HataliQrKodList { get; set; }
        [DataMember]
        public List<ralsarel_tbl_cari_hareket_v2> CariHareket { get; set; }
        [DataMember]
        public FaturaInsertRequest[] FaturaListesi { get; set; }
        [DataMember]
        public List<FarkliSiparisObject> FarkliSiparisListesi { get; set; }
    }
}
