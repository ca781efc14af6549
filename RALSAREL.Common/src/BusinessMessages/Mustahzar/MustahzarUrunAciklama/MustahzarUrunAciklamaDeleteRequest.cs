/*
 * Request that names the target by one int urun_id, the only data member it adds.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Mustahzar.MustahzarUrunAciklama
{
    [DataContract]
    public class MustahzarUrunAciklamaDeleteRequest : BaseBusinessRequest
    {
        [DataMember]
        public int urun_id { get; set; }
    }
}
