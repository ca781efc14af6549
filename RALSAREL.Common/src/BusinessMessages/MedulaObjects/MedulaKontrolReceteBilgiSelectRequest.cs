/*
 * A data contract request that wraps a single MedulaKontrolFilter in MdlFilter.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    [DataContract]
    public class MedulaKontrolReceteBilgiSelectRequest : BaseBusinessRequest
    {
        [DataMember]
        public MedulaKontrolFilter MdlFilter { get; set; }
    }
}
