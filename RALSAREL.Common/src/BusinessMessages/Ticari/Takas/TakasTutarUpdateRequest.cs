/*
 * Request pairing one int TakasId with a decimal Tutar amount.
 */
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.BusinessMessages.Ticari.Takas
{
    public class TakasTutarUpdateRequest : BaseBusinessRequest
    {
        public int TakasId { get; set; }
        public decimal Tutar { get; set; }
    }
}
