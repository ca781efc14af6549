/*
 * Request carrying one JabberID string, paired with ChatArkadasListesiResponse.
 */
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.Common.Chat
{
    public class ChatArkadasListesiRequest : BaseBusinessRequest
    {
        public string JabberID { get; set; }
    }
}
