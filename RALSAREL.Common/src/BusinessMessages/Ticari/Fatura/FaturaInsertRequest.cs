/*
 * Data-contract request carrying one ralsarel_tbl_fatura header, its FaturaKalemler lines, two
 * separate ralsarel_tbl_cari_hareket_v2 lists (CariHareket and VadeList), UrunMiadQrList entries
 * and two flags. The lists are null on a new instance, and a flag left unset serializes as false.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Commercial.Bill;
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.BusinessMessages.Common.Product;

namespace RALSAREL.Common.BusinessMessages.Ticari.Fatura
{
    [DataContract]
    public class FaturaInsertRequest : BaseBusinessRequest
    {
        [DataMember]
        public ralsarel_tbl_fatura FaturaBilgi { get; set; }
        [DataMember]
        public List<FaturaKalemler> Kalemler { get; set; }
        [DataMember]
        public List<ralsarel_tbl_cari_hareket_v2> CariHareket { get; set; }
        [DataMember]
        public List<UrunMiadQrList> UrunMiadQrList { get; set; }
        [DataMember]
        public bool EFaturaAktarimi { get; set; }
        [DataMember]
        public bool ManuelFaturaTarihi { get; set; }
        [DataMember]
        public List<ralsarel_tbl_cari_hareket_v2> VadeList { get; set; }
    }
}
