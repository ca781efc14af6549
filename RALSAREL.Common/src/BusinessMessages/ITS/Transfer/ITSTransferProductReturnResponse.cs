/*
 * Data-contract response to a transfer return that gives the notification id and the resulting QR
 * code list; both members are serialized.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.ITS.Transfer
{
    [DataContract]
    public class ITSTransferProductReturnResponse : BaseBusinessResponse
    {
        [DataMember]
        public string NotificationID { get; set; }
        [DataMember]
        public List<ralsarel_tbl_qr_kod> QRKodListe { get; set; }
    }
}
