/*
 * Request pairing an integer AlisFaturaId with a barcode string.
 */
namespace RALSAREL.Common.BusinessMessages.Common.Product
{
	public class GetUrunMiadListByFaturaIdRequest : BaseBusinessRequest
	{
		public int AlisFaturaId { get; set; }
		public string UrunBarkod { get; set; }
	}
}
