/*
 * Response with no data members beyond those BaseBusinessResponse declares.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Sayim
{
    [DataContract]
    public class UrunBilgiDeleteResponse : BaseBusinessResponse
    {
    }
}
