/*
 * Request message carrying a single search string; it has no data-contract attributes.
 */
namespace RALSAREL.Common.BusinessMessages.Current
{
    public class AutoCompleteSelectRequest : BaseBusinessRequest
    {
        public string SearchText { get; set; }
    }
}
