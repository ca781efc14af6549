/*
 * Response returning the int Id of the updated queue entry.
 */
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.Yazarkasa.EczaciPos
{
    public class EczaciPosQueueListAfterPostUpdateResponse : BaseBusinessResponse
    {
        public int Id { get; set; }
    }
}
