/*
 * Request with no data members beyond those BaseBusinessRequest declares.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Sayim
{
    [DataContract]
    public class SayilmamisKarekodListesiRequest : BaseBusinessRequest
    {

    }
}
