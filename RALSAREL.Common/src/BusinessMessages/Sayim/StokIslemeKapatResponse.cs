/*
 * Response that adds no members, so callers read only the base response members.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Sayim
{
    [DataContract]
    public class StokIslemeKapatResponse : BaseBusinessResponse
    {
        
    }
}
