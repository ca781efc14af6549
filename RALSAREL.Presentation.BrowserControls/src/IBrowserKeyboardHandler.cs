/*
 * Host keyboard callbacks. OnPreKeyEvent receives forwarded key-downs, and OnKeyEvent decides
 * whether CEF treats a key as handled.
 */
using RALSAREL.Presentation.BrowserControls.Components.Browsers.EBrowserItems;

namespace RALSAREL.Presentation.BrowserControls.Components
{
    public interface IBrowserKeyboardHandler
    {
        bool OnPreKeyEvent(KeyPressObject keyPressObject);

        bool OnKeyEvent();
    }
}
