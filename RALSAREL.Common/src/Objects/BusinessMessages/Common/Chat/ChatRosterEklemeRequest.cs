/*
 * Request with three strings, kJabberId, fUsername and fLicenseMail, all null by default.
 */
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.Common.Chat
{
  public class ChatRosterEklemeRequest : BaseBusinessRequest
    {
      public string kJabberId { get; set; }
      public string fUsername { get; set; }
      public string fLicenseMail { get; set; }
    }
}
