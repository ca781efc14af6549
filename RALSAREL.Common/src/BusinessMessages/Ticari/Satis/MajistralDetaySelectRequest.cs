/*
 * Identifies one item by KalemId. MajistralDetaySelectResponse carries the details returned for
 * it.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class MajistralDetaySelectRequest : BaseBusinessRequest
    {
        [DataMember]
        public int KalemId { get; set; }        
    }
}
