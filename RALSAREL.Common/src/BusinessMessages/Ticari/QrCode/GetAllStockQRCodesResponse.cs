/*
 * Response that holds the matching ralsarel_tbl_qr_kod rows as a list, which stays null unless the
 * server assigns it.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.QrCode
{
    [DataContractAttribute]
    public class GetAllStockQRCodesResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_tbl_qr_kod> QRKodInfoList { get; set; }
    }
}
