/*
 * Request carrying one integer urunId, which arrives as 0 if omitted.
 */
using System.Runtime.Serialization;
namespace RALSAREL.Common.BusinessMessages.Mustahzar
{
    [DataContract]
    public class GetUrunStokRequest : BaseBusinessRequest
    {
        [DataMember]
        public int urunId { get; set; }
    }
}
