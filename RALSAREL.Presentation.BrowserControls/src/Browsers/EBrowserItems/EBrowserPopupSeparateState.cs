/*
 * An enum with two states, given the explicit values 1 and 2.
 */
namespace RALSAREL.Presentation.BrowserControls.Components.Browsers.EBrowserItems
{
    public enum EBrowserPopupSeparateState
    {
        Separate = 1,
        NotSeparate = 2
    }
}
