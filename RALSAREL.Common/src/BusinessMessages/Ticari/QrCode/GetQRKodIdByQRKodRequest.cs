/*
 * Request that carries one ralsarel_tbl_qr_kod record as karekod_eleman, and its response returns
 * a record of the same type.
 */
namespace RALSAREL.Common.BusinessMessages.Ticari.QrCode
{
    using RALSAREL.Common.BusinessMessages;
    using RALSAREL.Common.Objects.DataBaseTypes;
    using System.Runtime.Serialization;

    [DataContractAttribute]
    public class GetQRKodIdByQRKodRequest : BaseBusinessRequest
    {
        [DataMember]
        public ralsarel_tbl_qr_kod karekod_eleman { get; set; }
    }
}
