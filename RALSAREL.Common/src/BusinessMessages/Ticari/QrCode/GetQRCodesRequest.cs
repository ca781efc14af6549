/*
 * Request with a single integer faturaId, which is 0 when it is left unset.
 */
namespace RALSAREL.Common.BusinessMessages.Ticari.QrCode
{
    using System.Runtime.Serialization;

    [DataContractAttribute]
    public class GetQRCodesRequest : BaseBusinessRequest
    {
        [DataMember]
        public int faturaId { get; set; }
    }
}
