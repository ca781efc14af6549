using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.QrCode
{
    /// <summary>
    /// Empty response; outcome is carried by BaseBusinessResponse.
    /// </summary>
    [DataContractAttribute]
    public class QrCodePassiveDeleteResponse : BaseBusinessResponse
    {
        //Herhangi bir data cevap olarak dönmeyecektir.
    }
}
