/*
 * Request whose only member, karekod_eleman, is a single ralsarel_tbl_qr_kod record.
 */
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Ticari.QrCode
{
    using System.Runtime.Serialization;

    [DataContractAttribute]
    public class GetQrKodInfoRequest : BaseBusinessRequest
    {
        [DataMember]
        public ralsarel_tbl_qr_kod karekod_eleman { get; set; }
    }
}
