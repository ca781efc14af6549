/*
 * Request with two strings, LisansMail and KullaniciAdi, both null until set.
 */
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.Common.Chat
{
    public class ChatGirisDogrulaRequest : BaseBusinessRequest
    {
        public string LisansMail { get; set; }

        public string KullaniciAdi { get; set; }
    }
}
