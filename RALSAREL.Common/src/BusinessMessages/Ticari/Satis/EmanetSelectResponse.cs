/*
 * Response returning Emanet bundles in emanetList, with the raw ralsarel_tbl_emanet rows and
 * ralsarel_tbl_qr_kod records in two more lists. Nothing here keeps the three lists aligned.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class EmanetSelectResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<Emanet> emanetList { get; set; }
        [DataMember]
        public List<ralsarel_tbl_emanet> emanetBilgiList { get; set; }
        [DataMember]
        public List<ralsarel_tbl_qr_kod> emanetQrList { get; set; }
    }
}
