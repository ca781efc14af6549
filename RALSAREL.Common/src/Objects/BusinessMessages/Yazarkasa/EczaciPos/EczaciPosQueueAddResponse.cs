/*
 * Response returning the int Id of the queue entry that was added.
 */
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.Yazarkasa.EczaciPos
{
    public class EczaciPosQueueAddResponse : BaseBusinessResponse
    {
        public int Id { get; set; }
    }
}
