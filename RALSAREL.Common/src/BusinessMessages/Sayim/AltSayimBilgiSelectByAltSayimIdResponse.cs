/*
 * Response returning a single AltSayimBilgi object in SayimBilgi, which is null until a handler
 * assigns it.
 */
using RALSAREL.Common.Objects.Sayim;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Sayim
{
    [DataContract]
    public class AltSayimBilgiSelectByAltSayimIdResponse : BaseBusinessResponse
    {
        [DataMember]
        public AltSayimBilgi SayimBilgi { get; set; }

    }
}
