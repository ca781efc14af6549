/*
 * Request carrying one integer urun_id, which arrives as 0 if unset.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Mustahzar
{
    [DataContract]
    public class ProductImageRequest : BaseBusinessRequest
    {
        [DataMember]
        public int urun_id { get; set; }
    }
}
