/*
 * Declares no DataMember of its own, so all serialized content comes from BaseBusinessResponse.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.ProductPrice
{
    [DataContractAttribute]
    public class UrunSerbestPiyasaKontrolFiyatGuncellemeObjectsResponse : BaseBusinessResponse
    {
        // Result dönecektir.
    }
}
