/*
 * Response wrapping a list of ralsarel_view_urun_hareket rows, the same element type
 * GetProductActionsListResponse uses.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class GetProductActionsResponse: BaseBusinessResponse
    {
        public List<ralsarel_view_urun_hareket> UrunHareketler { get; set; }
    }
    
}
