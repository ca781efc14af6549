/*
 * Carries received response bytes and their URL to ResponseDataReceived overrides.
 */
using System;

namespace RALSAREL.Presentation.BrowserControls.Components.Browsers
{
    public class EBrowserResponseDataReceivedEventArgs : EventArgs
    {
        public byte[] Data;
        public string Url;
    }
}
