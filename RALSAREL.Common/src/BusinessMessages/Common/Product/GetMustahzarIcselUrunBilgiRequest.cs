/*
 * Request carrying one integer, UrunId, defaulting to 0 when unset.
 */
namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class GetMustahzarIcselUrunBilgiRequest : BaseBusinessRequest
    {
      public int UrunId { get; set; }
    }
}
