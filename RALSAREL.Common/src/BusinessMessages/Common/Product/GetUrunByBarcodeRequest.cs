/*
 * Request carrying one barcode string, null unless assigned.
 */
namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class GetUrunByBarcodeRequest : BaseBusinessRequest
    {
        public string Barcode { get; set; }
    }
}
