/*
 * Response with no members of its own beyond its base.
 */
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.Common.Chat
{
  public class ChatRosterEklemeResponse : BaseBusinessResponse
    {
    }
}
