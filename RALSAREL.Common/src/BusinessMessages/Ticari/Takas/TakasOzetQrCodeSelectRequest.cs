/*
 * Request naming one invoice line by its int TakasFaturaKalemId.
 */
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.BusinessMessages.Ticari.Takas
{
    public class TakasOzetQrCodeSelectRequest : BaseBusinessRequest
    {
        public int TakasFaturaKalemId { get; set; }
    }
}
