/*
 * Response with no members of its own beyond BaseBusinessResponse.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Mustahzar.MustahzarUrunAciklama
{
    [DataContract]
    public class MustahzarUrunAciklamaDeleteResponse : BaseBusinessResponse
    {

    }
}
