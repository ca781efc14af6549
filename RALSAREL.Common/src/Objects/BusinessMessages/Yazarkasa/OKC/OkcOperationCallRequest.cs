/*
 * Request carrying one ralsarel_tbl_okc_operation item and a DeleteAfterErrorState flag for the
 * call.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes.CustomTypes.Okc;

namespace RALSAREL.Common.Objects.BusinessMessages.Yazarkasa.OKC
{
    public class OkcOperationCallRequest : BaseBusinessRequest
    {
        public ralsarel_tbl_okc_operation Item { get; set; }
        public bool DeleteAfterErrorState { get; set; }
    }
}
