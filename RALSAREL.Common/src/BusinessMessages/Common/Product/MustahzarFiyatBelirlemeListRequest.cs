/*
 * Carries no parameters of its own beyond those inherited from BaseBusinessRequest.
 */
#region  Using Directives

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class MustahzarFiyatBelirlemeListRequest : BaseBusinessRequest
    {
    }
}
