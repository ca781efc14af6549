/*
 * Request that sends a batch of ralsarel_tbl_qr_kod records in QRKodListe, and the list is null
 * when it is not set.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Ticari.QrCode
{
    using System.Runtime.Serialization;

    [DataContractAttribute]
    public class GetQrCodeDurumRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<ralsarel_tbl_qr_kod> QRKodListe { get; set; }
    }
}
