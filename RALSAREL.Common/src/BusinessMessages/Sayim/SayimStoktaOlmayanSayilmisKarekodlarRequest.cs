/*
 * Request with no data members beyond those BaseBusinessRequest declares.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Sayim
{
    [DataContract]
    public class SayimStoktaOlmayanSayilmisKarekodlarRequest : BaseBusinessRequest
    {
    }
}
