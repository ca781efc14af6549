/*
 * Response carrying a single ralsarel_rpt_envanter_takip object, null unless the handler assigns
 * it.
 */
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class GetProductActionResponse : BaseBusinessResponse
    {
        public ralsarel_rpt_envanter_takip UrunEnvanterTakip { get; set; }
    }
}
