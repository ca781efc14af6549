/*
 * Response holding emanetQrList, a list of ralsarel_tbl_qr_kod records; the list is null unless
 * the sender assigns it.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class EmanetQrSelectResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_tbl_qr_kod> emanetQrList { get; set; }
    }
}
