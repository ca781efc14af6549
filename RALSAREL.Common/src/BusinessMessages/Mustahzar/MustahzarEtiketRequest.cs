using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Mustahzar
{
    [DataContract]
    public class MustahzarEtiketRequest : BaseBusinessRequest
    {
        /// <summary>
        /// The product id, written into the serialized request.
        /// </summary>
        [DataMember]
        public int UrunId { get; set; }
    }
}
