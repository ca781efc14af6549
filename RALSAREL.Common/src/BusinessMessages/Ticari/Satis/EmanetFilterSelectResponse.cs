/*
 * Response returning three separate lists: EmanetListObject rows, ralsarel_view_emanet_user rows
 * and ralsarel_tbl_qr_kod records. The code does not tie their lengths or their order together.
 */
using RALSAREL.Common.BusinessMessages;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class EmanetFilterSelectResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<EmanetListObject> emanetList { get; set; }
        [DataMember]
        public List<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_view_emanet_user> emanetBilgiList { get; set; }
        [DataMember]
        public List<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_qr_kod> emanetQrList { get; set; }
    }
}
