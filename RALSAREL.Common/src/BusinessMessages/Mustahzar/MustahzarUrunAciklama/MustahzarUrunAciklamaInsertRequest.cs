/*
 * Request that sends one ralsarel_tbl_mustahzar_urun_aciklama row, in UrunAciklama, as its only
 * data member.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Mustahzar.MustahzarUrunAciklama
{
    [DataContract]
    public class MustahzarUrunAciklamaInsertRequest : BaseBusinessRequest
    {
        [DataMember]
        public ralsarel_tbl_mustahzar_urun_aciklama UrunAciklama { get; set; }
    }
}
