/*
 * Forwards CEF keyboard events to the host keyboard handler set on EBrowser. Before CEF processes
 * a key, its code and its Ctrl, Alt and Shift states are packed into a KeyPressObject. Selected
 * raw key-down events are then raised through the browser and passed to the host. OnPreKeyEvent
 * always returns false, so CEF still processes every key itself.
 */
using CefSharp;
using RALSAREL.Presentation.BrowserControls.Components.Browsers.EBrowserItems;

namespace RALSAREL.Presentation.BrowserControls.Components.Browsers.Browser.CefBrowser.Handler
{
    public class CefKeyboardHandler : IKeyboardHandler
    {
        EBrowser Browser;

        public CefKeyboardHandler(EBrowser browser)
        {
            this.Browser = browser;
        }

        public bool OnKeyEvent(IWebBrowser browserControl, IBrowser browser, KeyType type, int windowsKeyCode, int nativeKeyCode, CefEventFlags modifiers, bool isSystemKey)
        {
            // With no host handler, the result is false and the key is left to CEF. Otherwise the
            // host's answer is returned, and true marks the key as handled.
            if(this.Browser.KeyboardHandler?.OnKeyEvent() == null)
            {
                return false;
            }

            return this.Browser.KeyboardHandler.OnKeyEvent();
        }

        public bool OnPreKeyEvent(IWebBrowser browserControl, IBrowser browser, KeyType type, int windowsKeyCode, int nativeKeyCode, CefEventFlags modifiers, bool isSystemKey, ref bool isKeyboardShortcut)
        {
            var key = new KeyPressObject();


            key.KeyCode = windowsKeyCode;
            // Each modifier is tested as a single bit in CEF's flag set.
            key.CtrlDown = (modifiers & CefEventFlags.ControlDown) == CefEventFlags.ControlDown;
            key.AltDown = (modifiers & CefEventFlags.AltDown) == CefEventFlags.AltDown;
            key.ShiftDown = (modifiers & CefEventFlags.ShiftDown) == CefEventFlags.ShiftDown;

            if(this.Browser.KeyboardHandler == null)
            {
                return false;
            }
            else
            {
                // ignore key presses while alt or shift is down
                if (key.AltDown || key.ShiftDown) return false;

                // Forwards any raw key-down except P, plus Ctrl+P. Example: Ctrl+C and plain F5
                // are forwarded, plain P is not, and Shift+A was already dropped by the check
                // above.
                if (
                     // raw key down of any key except P
                     (type == KeyType.RawKeyDown && windowsKeyCode != (int)System.Windows.Forms.Keys.P) ||
                     // CTRL + P
                     (type == KeyType.RawKeyDown && key.CtrlDown == true && windowsKeyCode == (int)System.Windows.Forms.Keys.P)
                )
                {
                    // The browser's own key event is raised before the host handler sees the key.
                    this.Browser.OnPressKeyEvent(key);
                    this.Browser.KeyboardHandler.OnPreKeyEvent(key);
                }
            }

            return false;
        }
    }
}
