/*
 * Response that mirrors its request: one QRKodListe of ralsarel_tbl_qr_kod records, which is null
 * unless the server fills it.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.QrCode
{
    [DataContractAttribute]
    public class GetMiadQRKodIdListResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_tbl_qr_kod> QRKodListe { get; set; }
    }
}
