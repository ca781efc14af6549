using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    /// <summary>
    /// Empty response; outcome is carried by BaseBusinessResponse.
    /// </summary>
    [DataContractAttribute]
    public class SatisTopluFaturaIskontoUygulaResponse : BaseBusinessResponse
    {
        //Herhangi bir data cevap olarak dönmeyecektir.
    }
}
