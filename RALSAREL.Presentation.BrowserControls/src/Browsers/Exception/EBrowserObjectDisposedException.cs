/*
 * ObjectDisposedException subtype that logs its message at error level as soon as it is
 * constructed, even if it is never thrown. The inner exception goes only to the base constructor.
 */
using RALSAREL.Common.Objects.Logs;
using System;
using System.Reflection;

namespace RALSAREL.Presentation.BrowserControls.Components.Browsers.Exception
{
    internal class EBrowserObjectDisposedException : System.ObjectDisposedException
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public EBrowserObjectDisposedException(string Message, System.Exception Exception) : base(Message, Exception)
        {

            log.Error("[RalsarelBrowserException] construction metodunda bir hata oluştu.Hata : {0}", Message);
        }
    }
}
