/*
 * Response wrapping a single ArkadasListesi object from the system types namespace; null until
 * assigned.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.CommonObjects.SystemTypes;

namespace RALSAREL.Common.Objects.BusinessMessages.Common.Chat
{
    public class ChatArkadasListesiResponse : BaseBusinessResponse
    {
        public ArkadasListesi ArkadasListesi { get; set; }
    }
}
