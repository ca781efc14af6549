/*
 * Response returning ralsarel_tbl_okc_types rows as an array in ResultList.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.Objects.BusinessMessages.Yazarkasa
{
    public class OKCTypesListSelectResponse : BaseBusinessResponse
    {
        public ralsarel_tbl_okc_types[] ResultList { get; set; }
    }
}
