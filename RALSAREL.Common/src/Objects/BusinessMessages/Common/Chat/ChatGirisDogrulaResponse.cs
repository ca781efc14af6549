/*
 * Response carrying one GirisDogrulamaBilgi object as GirisBilgileri, null until assigned.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.CommonObjects.SystemTypes;

namespace RALSAREL.Common.Objects.BusinessMessages.Common.Chat
{
    public class ChatGirisDogrulaResponse : BaseBusinessResponse
    {
        public GirisDogrulamaBilgi GirisBilgileri { get; set; }
    }
}
