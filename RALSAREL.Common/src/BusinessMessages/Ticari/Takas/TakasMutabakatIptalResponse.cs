/*
 * Response with no members of its own beyond those inherited.
 */
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.BusinessMessages.Ticari.Takas
{
    public class TakasMutabakatIptalResponse : BaseBusinessResponse
    {
    }
}
