/*
 * Response returning the matching ralsarel_tbl_eczacipos_queue_list rows as an array in
 * ResultList.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.Objects.BusinessMessages.Yazarkasa.EczaciPos
{
    public class EczaciPosQueueSelectResponse : BaseBusinessResponse
    {
        public ralsarel_tbl_eczacipos_queue_list[] ResultList { get; set; }
    }
}
