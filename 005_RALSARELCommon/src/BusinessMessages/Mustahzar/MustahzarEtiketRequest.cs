using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Mustahzar
{
    [DataContract]
    public class MustahzarEtiketRequest : BaseBusinessRequest
    {
        /// <summary>
        /// This has no [DataMember], so the product id is not written into the serialized request.
        /// </summary>
        public int UrunId { get; set; }
    }
}
