/*
 * Response carrying AlinanMal and VerilenMal counts as int and amounts as decimal, plus a decimal
 * MutabakatFarki that is set by the sender rather than computed here.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.Objects.BusinessMessages.Ticari.Takas
{
    public class TakasMutabakatBilgiSelectResponse : BaseBusinessResponse
    {
        public int AlinanMalAdet { get; set; }
        public int VerilenMalAdet { get; set; }
        public decimal AlinanMalTutar { get; set; }
        public decimal VerilenMalTutar { get; set; }
        public decimal MutabakatFarki { get; set; }
    }
}
