/*
 * Response that returns one ralsarel_tbl_qr_kod in karekod_eleman, using the same member name and
 * type as the request.
 */
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Ticari.QrCode
{
    using RALSAREL.Common.BusinessMessages;
    using System.Runtime.Serialization;

    [DataContractAttribute]
    public class GetQRKodIdByQRKodResponse : BaseBusinessResponse
    {
        [DataMember]
        public ralsarel_tbl_qr_kod karekod_eleman { get; set; }
    }
}
