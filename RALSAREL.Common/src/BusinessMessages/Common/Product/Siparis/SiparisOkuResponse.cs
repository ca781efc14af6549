/*
 * Adds no members, so a caller reads only what BaseBusinessResponse carries.
 */
#region  Using Directives

using System.Runtime.Serialization;

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product.Siparis
{
    [DataContract]
    public class SiparisOkuResponse : BaseBusinessResponse
    {
        #region  Public Properties

        #endregion

    }

}
