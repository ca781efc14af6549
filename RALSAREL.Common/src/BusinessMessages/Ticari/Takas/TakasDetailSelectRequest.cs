/*
 * Request naming a single Takas record by its int TakasId.
 */
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.BusinessMessages.Ticari.Takas
{
    public class TakasDetailSelectRequest : BaseBusinessRequest
    {
        public int TakasId { get; set; }
    }
}
