/*
 * Response that returns a single int Id alongside the members inherited from BaseBusinessResponse.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Mustahzar.MustahzarUrunAciklama
{
    [DataContract]
    public class MustahzarUrunAciklamaInsertResponse : BaseBusinessResponse
    {
        [DataMember]
        public int Id { get; set; }
    }
}
