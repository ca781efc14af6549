/*
 * Request holding two Jabber id strings, kJabberId and fJabberId, null until set.
 */
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.Common.Chat
{
    public class ChatRosterSilmeRequest : BaseBusinessRequest
    {
        public string kJabberId { get; set; }
        public string fJabberId { get; set; }
    }
}
