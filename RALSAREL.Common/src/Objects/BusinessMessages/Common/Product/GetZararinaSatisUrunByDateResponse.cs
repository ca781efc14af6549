/*
 * Response listing ralsarel_view_urun_hareket rows in Urunler; the list is null until assigned.
 */
using System.Collections.Generic;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.Objects.BusinessMessages.Common.Product
{
    public class GetZararinaSatisUrunByDateResponse : BaseBusinessResponse
    {
        public List<ralsarel_view_urun_hareket> Urunler { get; set; }
    }
}
