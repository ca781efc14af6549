/*
 * Response with no members of its own beyond those inherited.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.UpdateLogs
{
    public class RalsarelUserLogPasifUpdateResponse : BaseBusinessResponse
    {
    }
}
