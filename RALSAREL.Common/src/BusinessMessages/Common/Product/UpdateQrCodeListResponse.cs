/*
 * Adds no members, so a caller reads only what BaseBusinessResponse carries.
 */
#region  Using Directives

using System.Runtime.Serialization;

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    [DataContract]
    public class UpdateQrCodeListResponse : BaseBusinessResponse
    {
    }

}
