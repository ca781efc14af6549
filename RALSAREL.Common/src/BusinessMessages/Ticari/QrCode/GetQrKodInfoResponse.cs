/*
 * Response that returns one ralsarel_tbl_qr_kod record in karekod_eleman, with the same member
 * name and type as the request.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.QrCode
{
    [DataContractAttribute]
    public class GetQrKodInfoResponse : BaseBusinessResponse
    {
        [DataMember]
        public ralsarel_tbl_qr_kod karekod_eleman { get; set; }

    }
}
