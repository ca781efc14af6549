/*
 * Response returning ralsarel_view_okc_list rows as an array in ResultList.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.Objects.BusinessMessages.Yazarkasa
{
    public class OKCListSelectResponse : BaseBusinessResponse
    {
        public ralsarel_view_okc_list[] ResultList { get; set; }
    }
}
