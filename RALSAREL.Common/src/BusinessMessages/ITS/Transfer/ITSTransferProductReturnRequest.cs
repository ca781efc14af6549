/*
 * Data-contract request for a transfer return that carries only the QR code list and the
 * manual-notification flag, with no target stakeholder.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.ITS.Transfer
{
    [DataContract]
    public class ITSTransferProductReturnRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<ralsarel_tbl_qr_kod> QRKodListe { get; set; }
        [DataMember]
        public bool ManuelBildirim { get; set; }
    }
}
