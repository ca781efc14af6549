/*
 * Serializable request pairing an untyped object to insert with an integer campaign id.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Kampanya
{
    [DataContract]
    public class PromotionProductInsertRequest : BaseBusinessRequest
    {
        [DataMember()]
        public object InsertItem { get; set; }

        [DataMember()]
        public int KampanyaId { get; set; }
    }
}
