/*
 * Request pairing an integer UrunId with a boolean OtomatikMi flag.
 */
namespace RALSAREL.Common.BusinessMessages.Common.Product
{
	public class IcselUrunOtomatikPaketAyirRequest:BaseBusinessRequest
	{
		public int UrunId { get; set; }
		public bool OtomatikMi { get; set; }
	}
}
