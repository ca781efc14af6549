/*
 * Request that names one QR code by a non-nullable integer id, which is 0 when unset.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.QrCode
{
    [DataContractAttribute]
    public class QrCodePassiveDeleteRequest : BaseBusinessRequest
    {
        [DataMember]
        public int qr_code_id { get; set; }
    }
}
