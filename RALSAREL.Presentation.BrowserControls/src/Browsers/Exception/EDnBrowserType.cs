/*
 * Lists kinds of browser engine errors. Each value carries a System.ComponentModel Description
 * attribute whose text equals the member's own name.
 */
using System.ComponentModel;

namespace RALSAREL.Presentation.BrowserControls.Components.Browsers.Exception
{
    public enum EDnBrowserType
    {
        /// <summary>
        /// None is -1, so an unset value, which defaults to 0, reads as NoLicenseException rather
        /// than None.
        /// </summary>
        [Description("None")]
        None = -1,

        [Description("NoLicenseException")]
        NoLicenseException = 0,

        [Description("InvalidLicenseException")]
        InvalidLicenseException = 1,

        [Description("ChromiumBinariesMissingException")]
        ChromiumBinariesMissingException = 2,

        [Description("EngineInitializationException")]
        EngineInitializationException = 3,

        [Description("ObjectDisposedException")]
        ObjectDisposedException = 4,

        [Description("ConnectionClosedException")]
        ConnectionClosedException = 5,
    }
}
