/*
 * A data contract request naming a single ReceteNo.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    [DataContract]
    public class MedulaReceteNotSelectByReceteNoRequest : BaseBusinessRequest
    {
        [DataMember]
        public string ReceteNo { get; set; }
    }
}
