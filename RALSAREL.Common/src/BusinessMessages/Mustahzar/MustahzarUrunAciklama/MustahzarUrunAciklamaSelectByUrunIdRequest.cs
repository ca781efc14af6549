/*
 * Request that sends one int UrunId; the list-based variant takes UrunIdList instead.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Mustahzar.MustahzarUrunAciklama
{
    [DataContract]
    public class MustahzarUrunAciklamaSelectByUrunIdRequest : BaseBusinessRequest
    {
        [DataMember]
        public int UrunId { get; set; }
    }
}
