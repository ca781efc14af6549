namespace RALSAREL.Common.BusinessMessages.Ticari.ProductPrice
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Request without data that triggers a product price update.
    /// </summary>
    [DataContractAttribute]
    public class UrunFiyatGuncellemeRequest : BaseBusinessRequest
    {
        //Herhangi bir data ile istek atılmayacaktır.
    }
}
