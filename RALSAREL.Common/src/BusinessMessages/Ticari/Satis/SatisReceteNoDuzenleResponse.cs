/*
 * Declares no members, so only the state inherited from BaseBusinessResponse is returned.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class SatisReceteNoDuzenleResponse : BaseBusinessResponse
    {
    }
}
