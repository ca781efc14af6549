using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.ProductPrice
{
    /// <summary>
    /// Empty response; outcome is carried by BaseBusinessResponse.
    /// </summary>
    [DataContractAttribute]
    public class KurBilgiInsertResponse : BaseBusinessResponse
    {
        //Herhangi bir data cevap olarak dönmeyecektir.
    }
}
