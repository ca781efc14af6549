/*
 * Response that adds nothing beyond the members inherited from BaseBusinessResponse.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Mustahzar.MustahzarUrunAciklama
{
    [DataContract]
    public class MustahzarUrunAciklamaUpdateResponse : BaseBusinessResponse
    {

    }
}
