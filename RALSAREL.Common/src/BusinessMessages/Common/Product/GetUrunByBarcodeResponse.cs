/*
 * Response returning one ralsarel_view_mustahzar_static_data object as SelectedUrun, null unless
 * assigned.
 */
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class GetUrunByBarcodeResponse : BaseBusinessResponse
    {
		public ralsarel_view_mustahzar_static_data SelectedUrun { get; set; }
    }
}
