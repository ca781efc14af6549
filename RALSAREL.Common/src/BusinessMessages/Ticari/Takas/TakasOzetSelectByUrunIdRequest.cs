/*
 * Request naming one product by its int UrunId.
 */
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.BusinessMessages.Ticari.Takas
{
    public class TakasOzetSelectByUrunIdRequest : BaseBusinessRequest
    {
        public int UrunId { get; set; }
    }
}
