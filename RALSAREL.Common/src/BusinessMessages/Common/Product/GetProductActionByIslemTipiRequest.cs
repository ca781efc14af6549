/*
 * Request with three integers, urunId, islemTipi and qr_code_id, each 0 when unset.
 */
namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class GetProductActionByIslemTipiRequest : BaseBusinessRequest
    {
        public int urunId { get; set; }
        public int islemTipi { get; set; }
        public int qr_code_id { get; set; }
    }
}
