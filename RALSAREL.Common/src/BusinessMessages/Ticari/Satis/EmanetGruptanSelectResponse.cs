/*
 * Response returning Emanet items, ralsarel_view_emanet_user rows and ralsarel_tbl_qr_kod records;
 * it matches EmanetSelectResponse except that its middle list holds the view type instead of
 * ralsarel_tbl_emanet.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    public class EmanetGruptanSelectResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<Emanet> emanetList { get; set; }
        [DataMember]
        public List<ralsarel_view_emanet_user> emanetBilgiList { get; set; }
        [DataMember]
        public List<ralsarel_tbl_qr_kod> emanetQrList { get; set; }
    }
}
