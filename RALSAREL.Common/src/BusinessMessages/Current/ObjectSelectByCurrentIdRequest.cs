/*
 * Request message whose only data member is the int currentId.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current
{
    [DataContract]
    public class ObjectSelectByCurrentIdRequest: BaseBusinessRequest
    {
        [DataMember]
        public int currentId { get; set; }
    }
}
