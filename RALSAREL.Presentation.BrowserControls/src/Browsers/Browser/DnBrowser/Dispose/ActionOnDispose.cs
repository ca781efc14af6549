/*
 * Wraps a delegate so that disposing the object runs it; a null delegate makes disposal do
 * nothing.
 */
using System;

namespace RALSAREL.Presentation.BrowserControls.Components.Browsers.Browser.DnBrowser.Dispose
{
    public sealed class ActionOnDispose : IDisposable
    {
        private readonly Action _action;

        public ActionOnDispose(Action action)
        {
            _action = action;
        }

        public void Dispose() => _action?.Invoke();
    }
}
