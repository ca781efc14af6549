/*
 * Empty serializable response that adds no members to its base response type.
 */
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.ITS
{
    [DataContract]
    public class FaturaITSAlimBildirimAyarlaResponse : BaseBusinessResponse
    {
    }
}
