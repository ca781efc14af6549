/*
 * A data contract request with a single ReceteNo, the same shape as
 * MedulaReceteNotSelectByReceteNoRequest.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    [DataContract]
    public class MedulaSelectByReceteNoRequest : BaseBusinessRequest
    {
        [DataMember]
        public string ReceteNo { get; set; }
    }
}
