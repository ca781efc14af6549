/*
 * Request carrying Emanet QR data in two forms, a list of int ids and a list of
 * ralsarel_tbl_qr_kod records, plus an int UserId.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class EmanetQRKodControlRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<int> EmanetQRIdList { get; set; }
        [DataMember]
        public List<ralsarel_tbl_qr_kod> EmanetQrList { get; set; }
        [DataMember]
        public int UserId { get; set; }
    }
}
