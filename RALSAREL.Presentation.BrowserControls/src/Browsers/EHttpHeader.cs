/*
 * Immutable header name and value, set once in the constructor and returned in lists by
 * OnBeforeResourceLoadHeaders.
 */
namespace RALSAREL.Presentation.BrowserControls.Components.Browsers
{
    public class EHttpHeader
    {
        public string Name { get; }

        public string Value { get; }

        public EHttpHeader(string name, string value)
        {
            Name = name;
            Value = value;
        }
    }
}
