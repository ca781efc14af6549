/*
 * Serializable response wrapping a single ItsSatisDurumBilgi status object, which stays null
 * unless the producer sets it.
 */
using RALSAREL.Common.Objects.DataBaseTypes.CustomTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.ITS
{
    [DataContract]
    public class ItsDurumGetirResponse : BaseBusinessResponse
    {
        [DataMember()]
        public ItsSatisDurumBilgi ItsDurumBilgi { get; set; }
    }
}
