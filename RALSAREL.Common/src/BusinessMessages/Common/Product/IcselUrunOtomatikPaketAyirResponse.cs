/*
 * Response carrying only a boolean OtomatikMi, false when unset.
 */
namespace RALSAREL.Common.BusinessMessages.Common.Product
{
	public class IcselUrunOtomatikPaketAyirResponse:BaseBusinessResponse
	{
		public bool OtomatikMi { get; set; }
	}
}
