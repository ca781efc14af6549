/*
 * Data contract response returning ralsarel_tbl_qr_kod rows, the same shape
 * QrCodeSelectListBySeriNoResponse returns.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Common.QRKod
{
    [DataContract]
    public class QrCodeSelectByUrunHareketResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_tbl_qr_kod> QrCodeList { get; set; }
    }
}
