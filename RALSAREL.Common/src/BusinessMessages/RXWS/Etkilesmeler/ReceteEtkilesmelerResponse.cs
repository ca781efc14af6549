/*
 * Response carrying a mustahzar_etkilesme_rapor in result; the property has no DataMember, so a
 * DataContractSerializer omits it.
 */
using RALSAREL.Entegration.RXWSEntegration.RXWS;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.RXWS.Etkilesmeler
{
    [DataContract]
    public class ReceteEtkilesmelerResponse : BaseBusinessResponse
    {
        public mustahzar_etkilesme_rapor result { get; set; }
    }
}
