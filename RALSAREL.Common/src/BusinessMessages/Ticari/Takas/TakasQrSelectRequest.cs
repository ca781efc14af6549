/*
 * Request naming one TakasId with a TakasTipi and a MutabiklariGetir flag, all of them
 * non-nullable.
 */
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.BusinessMessages.Ticari.Takas
{
    public class TakasQrSelectRequest : BaseBusinessRequest
    {
        public int TakasId { get; set; }
        public int TakasTipi { get; set; }
        public bool MutabiklariGetir { get; set; }
    }
}
