/*
 * Extends BaseBusinessResponse with a single string member, AutText.
 */
namespace RALSAREL.Common.BusinessMessages.BaseClasses
{
    public class BaseExceptionResponse: BaseBusinessResponse
    {
        public string AutText { get; set; }
    }
}
