/*
 * Response with no members of its own; everything it returns comes from BaseBusinessResponse.
 */
using RALSAREL.Common.BusinessMessages;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class KurumFaturaKapatildiResponse : BaseBusinessResponse
    {
    }
}
