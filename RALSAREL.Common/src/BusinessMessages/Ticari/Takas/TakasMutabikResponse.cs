/*
 * Response returning a single int MutabakatId.
 */
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.BusinessMessages.Ticari.Takas
{
    public class TakasMutabikResponse : BaseBusinessResponse
    {
        public int MutabakatId { get; set; }
    }
}
