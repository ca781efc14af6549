/*
 * Response returning a list of RalsarelAnnouncement items; the list is null unless the sender
 * assigns it.
 */
using RALSAREL.Common.BusinessMessages;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.UpdateLogs
{
    public class GetAnnouncementResponse : BaseBusinessResponse
    {
        public List<RalsarelAnnouncement> Announcements { get; set; }
    }
}
