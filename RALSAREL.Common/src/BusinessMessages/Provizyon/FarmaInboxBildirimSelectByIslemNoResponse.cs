/*
 * Response that holds one ralsarel_view_farmainbox_bildirim record in Bildirim. It is null unless
 * set, so readers must check it.
 */
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Provizyon
{
    [DataContract]
    public class FarmaInboxBildirimSelectByIslemNoResponse : BaseBusinessResponse
    {
        public ralsarel_view_farmainbox_bildirim Bildirim { get; set; }
    }
}
