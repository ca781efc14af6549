/*
 * Adds no members; a caller reads only what BaseBusinessResponse carries.
 */
#region  Using Directives

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class MustahzarEnvanterTekrarOlusturResponse : BaseBusinessResponse
    {
    }
}
