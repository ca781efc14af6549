/*
 * Request carrying ralsarel_tbl_takas_qr_code rows with an int MutabakatTipi, a decimal Fark, a
 * FarkiCariyeKaydet flag, and the EczaneId and UserId ints.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Ticari.Takas
{
    public class TakasMutabikRequest : BaseBusinessRequest
    {
        public List<ralsarel_tbl_takas_qr_code> TakasList { get; set; }
        public int MutabakatTipi { get; set; }
        public bool FarkiCariyeKaydet { get; set; }
        public decimal Fark { get; set; }
        public int EczaneId { get; set; }
        public int UserId { get; set; }
    }
}
