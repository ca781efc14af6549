/*
 * Carries no parameters beyond those inherited from BaseBusinessRequest.
 */
#region  Using Directives

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class UrunStokDokumSelectRequest : BaseBusinessRequest
    {
    }
}
