/*
 * Request carrying SayimUrunBilgiId, the int key of the entry to delete.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Sayim
{
    [DataContract]
    public class UrunBilgiDeleteRequest : BaseBusinessRequest
    {
        [DataMember]
        public int SayimUrunBilgiId { get; set; }
    }
}
