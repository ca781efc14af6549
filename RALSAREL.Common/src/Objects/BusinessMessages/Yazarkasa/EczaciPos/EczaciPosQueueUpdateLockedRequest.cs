/*
 * Request setting the boolean locked value of the queue entry named by id.
 */
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.Yazarkasa.EczaciPos
{
    public class EczaciPosQueueUpdateLockedRequest : BaseBusinessRequest
    {
        public int id { get; set; }
        public bool locked { get; set; }
    }
}
