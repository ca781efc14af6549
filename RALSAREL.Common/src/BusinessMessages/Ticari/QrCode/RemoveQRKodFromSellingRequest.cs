/*
 * Request that carries QR code ids as a plain integer list rather than as full records.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.QrCode
{
    [DataContractAttribute]
    public class RemoveQRKodFromSellingRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<int> QRKodIdList { get; set; }
    }
}
