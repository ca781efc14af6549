/*
 * Carries no parameters beyond those inherited from BaseBusinessRequest.
 */
#region  Using Directives

using System.Runtime.Serialization;

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    [DataContract]
    public class UrunGrupKeywordsSelectAllRequest : BaseBusinessRequest
    {
    }
}
