/*
 * Response that returns a single ralsarel_view_alis_fatura_kalem row in alis_fatura_bilgi, which
 * is null if it is never assigned.
 */
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Ticari.QrCode
{
    using System.Runtime.Serialization;

    [DataContractAttribute]
    public class GetQrKodDepoFaturaBilgiResponse : BaseBusinessResponse
    {
        [DataMember]
        public ralsarel_view_alis_fatura_kalem alis_fatura_bilgi { get; set; }
    }
}
