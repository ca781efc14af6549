/*
 * Response that carries a list of ralsarel_view_farmainbox_bildirim rows in BildirimList. No
 * constructor creates the list, so it starts null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Provizyon
{
    [DataContract]
    public class FarmaInboxBildirimSelectFilteredResponse : BaseBusinessResponse
    {
        public List<ralsarel_view_farmainbox_bildirim> BildirimList { get; set; }
    }
}
