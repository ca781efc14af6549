/*
 * Empty abstract base for request types; it declares no members.
 */
namespace RALSAREL.Common.Objects.BusinessMessages.BaseClasses
{
    public abstract class RestBaseRequest
    {
    }
}
