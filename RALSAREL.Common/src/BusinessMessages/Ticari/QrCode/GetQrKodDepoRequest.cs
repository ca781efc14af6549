/*
 * Request that carries one ralsarel_tbl_qr_kod as karekod_eleman, the same shape as
 * GetQrKodEczaneRequest and GetQrKodInfoRequest.
 */
namespace RALSAREL.Common.BusinessMessages.Ticari.QrCode
{
    using RALSAREL.Common.BusinessMessages;
    using RALSAREL.Common.Objects.DataBaseTypes;
    using System.Runtime.Serialization;

    [DataContractAttribute]
    public class GetQrKodDepoRequest : BaseBusinessRequest
    {
        [DataMember]
        public ralsarel_tbl_qr_kod karekod_eleman { get; set; }
    }
}
