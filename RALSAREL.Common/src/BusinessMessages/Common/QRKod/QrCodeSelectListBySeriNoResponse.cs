/*
 * Data contract response returning a list of ralsarel_tbl_qr_kod rows; only DataMember members are
 * serialized.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace RALSAREL.Common.BusinessMessages.Common.QRKod
{
    [DataContract]
    public class QrCodeSelectListBySeriNoResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_tbl_qr_kod> QrCodeList { get; set; }

    }
}
