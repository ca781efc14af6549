using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
     /// <summary>
     /// Rewrites a sale's patient account movements along with discount and patient share amounts.
     /// </summary>
     [DataContract]
    public class SatisHastaCariHareketDuzenleRequest : BaseBusinessRequest
    {
        public List<ralsarel_tbl_cari_hareket_v2> SatisCariHareket { get; set; }
        public int SatisFaturaId { get; set; }
        public int SatisCariId { get; set; }
        /// <summary>
        /// Nullable; null means the sale is not part of a bulk sale.
        /// </summary>
        public int? TopluSatisId { get; set; }
        /// <summary>
        /// Echoed back in the response so the caller knows whether the invoice changed.
        /// </summary>
        public bool FaturaGuncellenecek { get; set; }
        public bool KasaEkraniMedulaTopluSatisMi { get; set; }
        /// <summary>
        /// Amounts are decimal to keep currency exact.
        /// </summary>
        public decimal SatisIskontoTutari { get; set; }
        public decimal HastaPayi { get; set; }
    }
}
