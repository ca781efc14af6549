/*
 * Request naming a MutabakatId together with a TakasKalemId, both plain ints that default to 0.
 */
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.BusinessMessages.Ticari.Takas
{
    public class TakasMutabakatIptalRequest : BaseBusinessRequest
    {
        public int MutabakatId { get; set; }
        public int TakasKalemId { get; set; }
    }
}
