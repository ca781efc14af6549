/*
 * Response whose only member, qrList, is a list of ralsarel_tbl_qr_kod rows and is null until
 * assigned.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Ticari.QrCode
{
    using System.Runtime.Serialization;

    [DataContractAttribute]
    public class GetQRCodesResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_tbl_qr_kod> qrList { get; set; }
    }
}
