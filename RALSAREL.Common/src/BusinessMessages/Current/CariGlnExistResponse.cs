/*
 * Response message whose only data member is the bool isExist.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current
{
    [DataContract]
    public class CariGlnExistResponse : BaseBusinessResponse
    {
        [DataMember]
        public bool isExist { get; set; }
    }
}
