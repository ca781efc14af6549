/*
 * Request that declares no members beyond those of BaseBusinessRequest.
 */
namespace RALSAREL.Common.BusinessMessages.Ticari.ProductPrice
{
    using System.Runtime.Serialization;

    [DataContractAttribute]
    public class SonKurTarihGetirRequest : BaseBusinessRequest
    {
      
    }
}
