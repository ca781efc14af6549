/*
 * Response returning the resulting ralsarel_tbl_okc_operation row in OperationResponse plus a
 * separate IsTimeout flag.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes.CustomTypes.Okc;

namespace RALSAREL.Common.Objects.BusinessMessages.Yazarkasa.OKC
{
    public class OkcOperationCallResponse : BaseBusinessResponse
    {
        public ralsarel_tbl_okc_operation OperationResponse { get; set; }
        public bool IsTimeout { get; set; }
    }
}
