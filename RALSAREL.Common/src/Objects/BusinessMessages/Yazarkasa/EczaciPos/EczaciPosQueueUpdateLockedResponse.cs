/*
 * Response returning an int id for the entry whose lock was set.
 */
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.Yazarkasa.EczaciPos
{
    public class EczaciPosQueueUpdateLockedResponse : BaseBusinessResponse
    {
        public int id { get; set; }
    }
}
