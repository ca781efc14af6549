/*
 * Data-contract request for transferring products to the stakeholder named by
 * TargetStakeHolderCode, carrying the QR code list and the manual-notification flag, all
 * serialized.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.ITS.Transfer
{
    [DataContract]
    public class ITSTransferProductRequest : BaseBusinessRequest
    {
        [DataMember]
        public string TargetStakeHolderCode { get; set; }
        [DataMember]
        public List<ralsarel_tbl_qr_kod> QRKodListe { get; set; }
        [DataMember]
        public bool ManuelBildirim { get; set; }
    }
}
