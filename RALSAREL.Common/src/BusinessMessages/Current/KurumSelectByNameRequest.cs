/*
 * Request message whose only data member is the string kurumAdi.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current
{
    [DataContract]
    public class KurumSelectByNameRequest: BaseBusinessRequest
    {
        [DataMember]
        public string kurumAdi { get; set; }
    }
}
