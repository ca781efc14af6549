/*
 * Request without contract attributes that holds one integer ReceteId.
 */
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    public class SatisReceteSelectByIdRequest : BaseBusinessRequest
    {
        public int ReceteId { get; set; }
    }
}
