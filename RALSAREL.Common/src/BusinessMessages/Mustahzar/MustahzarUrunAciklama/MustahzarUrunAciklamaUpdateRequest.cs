/*
 * Request that sends one ralsarel_tbl_mustahzar_urun_aciklama row in UrunAciklama, the same
 * payload shape as the insert request.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Mustahzar.MustahzarUrunAciklama
{
    [DataContract]
    public class MustahzarUrunAciklamaUpdateRequest : BaseBusinessRequest
    {
        [DataMember]
        public ralsarel_tbl_mustahzar_urun_aciklama UrunAciklama { get; set; }
    }
}
