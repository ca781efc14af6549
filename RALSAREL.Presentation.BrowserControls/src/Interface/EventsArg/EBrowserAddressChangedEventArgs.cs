/*
 * Address-change event data. Address is fixed at construction, while Browser has a public setter.
 */
using RALSAREL.Presentation.BrowserControls.Components.Browsers;
using System;

namespace RALSAREL.Presentation.BrowserControls.Components.Interface.EventsArg
{
    public class EBrowserAddressChangedEventArgs : EventArgs
    {
        public EBrowserAddressChangedEventArgs(IEBrowser browser, string address)
        {
            Browser = browser;
            Address = address;
        }

        public IEBrowser Browser { get; set; }

        public string Address { get; }
    }
}
