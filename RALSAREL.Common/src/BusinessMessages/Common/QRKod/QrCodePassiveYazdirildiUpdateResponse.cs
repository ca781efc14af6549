/*
 * Data contract response with no members of its own.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Common.QRKod
{
    [DataContract]
    public class QrCodePassiveYazdirildiUpdateResponse : BaseBusinessResponse
    {

    }
}
