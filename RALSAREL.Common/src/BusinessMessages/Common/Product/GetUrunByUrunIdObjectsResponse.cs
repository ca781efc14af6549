/*
 * Response returning one ralsarel_view_mustahzar_static_data object, the same type
 * GetUrunByBarcodeResponse returns.
 */
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
	public class GetUrunByUrunIdObjectsResponse : BaseBusinessResponse
	{
		public ralsarel_view_mustahzar_static_data Urun { get; set; }
	}
}
