/*
 * Turns each DotNetBrowser key-pressed event into a KeyPressObject holding the modifier flags and
 * the virtual key as an int. It lets the EBrowser's KeyboardHandler see the object first if one is
 * set, then passes it to EBrowser.OnPressKeyEvent.
 */
using DotNetBrowser.Browser;
using DotNetBrowser.Handlers;
using DotNetBrowser.Input;
using DotNetBrowser.Input.Keyboard.Events;
using RALSAREL.Presentation.BrowserControls.Components.Browsers.EBrowserItems;

namespace RALSAREL.Presentation.BrowserControls.Components.Browsers.Browser.DnBrowser
{
    class DnbKeyboardHandler : IHandler<IKeyPressedEventArgs, InputEventResponse>
    {

        public readonly EBrowser Browser;

        public DnbKeyboardHandler(EBrowser browser)
        {
            Browser = browser;

        }

        public InputEventResponse Handle(IKeyPressedEventArgs parameters)
        {
            return OnPressKey(parameters);
        }
        public InputEventResponse OnPressKey(IKeyPressedEventArgs e)
        {
            KeyPressObject RalsarelKeyPressObject = new KeyPressObject();

            RalsarelKeyPressObject.CtrlDown = e.Modifiers.ControlDown;
            RalsarelKeyPressObject.AltDown = e.Modifiers.AltDown;
            RalsarelKeyPressObject.ShiftDown = e.Modifiers.ShiftDown;
            RalsarelKeyPressObject.KeyCode = (int)e.VirtualKey;

            Browser.KeyboardHandler?.OnPreKeyEvent(RalsarelKeyPressObject);

            Browser.OnPressKeyEvent(RalsarelKeyPressObject);

            // The key event is suppressed no matter what either handler did with it.
            return InputEventResponse.Suppress;

        }
    }
}
