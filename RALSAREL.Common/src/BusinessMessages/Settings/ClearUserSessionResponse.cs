/*
 * Response with no members and no DataContract attribute of its own.
 */
namespace RALSAREL.Common.BusinessMessages.Settings
{
    public class ClearUserSessionResponse : BaseBusinessResponse
    {
    }
}
