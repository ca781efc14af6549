/*
 * Host popup callbacks. A true answer from OnBeforePopup loads the popup URL in the current
 * browser.
 */
namespace RALSAREL.Presentation.BrowserControls.Components.Browsers
{
    public interface IBrowserPopupHandler
    {
        bool OnBeforePopup();

        bool DoClose();

        void OnBeforeClose();

        void OnAfterCreated();
    }
}
