/*
 * Bundles one ralsarel_tbl_cari_hareket_v2 record, an int MedulaKurumId and a full
 * Fatura.SatisFaturaInsertRequest, so this request has a whole second request nested inside it.
 */
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    public class MedulaSatisHareketDuzenleRequest : BaseBusinessRequest
    {
        public ralsarel_tbl_cari_hareket_v2 CariHareket { get; set; }
        public int MedulaKurumId { get; set; }
        public Ticari.Fatura.SatisFaturaInsertRequest SatisFaturaInsertRequest { get; set; }
    }
}
