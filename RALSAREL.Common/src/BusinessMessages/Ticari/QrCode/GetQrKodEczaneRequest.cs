/*
 * Request that carries one ralsarel_tbl_qr_kod as karekod_eleman. It has the same shape as
 * GetQrKodDepoRequest but is a separate type.
 */
namespace RALSAREL.Common.BusinessMessages.Ticari.QrCode
{
    using RALSAREL.Common.BusinessMessages;
    using RALSAREL.Common.Objects.DataBaseTypes;
    using System.Runtime.Serialization;

    [DataContractAttribute]
    public class GetQrKodEczaneRequest : BaseBusinessRequest
    {
        [DataMember]
        public ralsarel_tbl_qr_kod karekod_eleman { get; set; }
    }
}
