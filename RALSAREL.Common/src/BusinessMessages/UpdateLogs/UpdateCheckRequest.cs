/*
 * Request carrying two version strings, RTversion and DBVersion, as plain text.
 */
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.BusinessMessages.UpdateLogs
{
    public class UpdateCheckRequest: BaseBusinessRequest
    {
        public string RTversion { get; set; }
        public string DBVersion { get; set; }
    }
}
