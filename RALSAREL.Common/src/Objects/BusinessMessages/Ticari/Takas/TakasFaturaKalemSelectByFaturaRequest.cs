/*
 * Request naming a Takas invoice by int TakasId together with a boolean NetMaliyetleCalis flag.
 */
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.Ticari.Takas
{
    public class TakasFaturaKalemSelectByFaturaRequest : BaseBusinessRequest
    {
        public int TakasId { get; set; }
        public bool NetMaliyetleCalis { get; set; }
    }
}
