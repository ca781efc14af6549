/*
 * Response that returns one ralsarel_tbl_farmainbox_bildirim row in FarmaInboxBildirim, alongside
 * BaseBusinessResponse's fields. The property is null until a handler sets it.
 */
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Provizyon
{
    [DataContract]
    public class FarmaInboxBildirimDurumuKontrolResponse : BaseBusinessResponse
    {
        public ralsarel_tbl_farmainbox_bildirim FarmaInboxBildirim { get; set; }
    }
}
