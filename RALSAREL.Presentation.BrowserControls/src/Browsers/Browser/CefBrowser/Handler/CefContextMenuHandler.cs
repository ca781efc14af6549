/*
 * Replaces Chromium's native context menu with the WinForms menu built by the base handler. When
 * CEF is about to show a menu, the native model is emptied, the calling browser control is
 * remembered and the built menu is shown at the cursor position. The item actions below act on
 * that remembered control, so they only work after a menu has been opened. Dismissing the menu
 * clears any dynamic items, so those items last for a single menu.
 */
using CefSharp;
using CefSharp.WinForms;
using System;

namespace RALSAREL.Presentation.BrowserControls.Components.Browsers.Browser.CefBrowser.Handler
{
    internal class CefContextMenuHandler : EBrowserContextMenuHandler, IContextMenuHandler
    {

        /// <summary>
        /// Set each time a menu opens and null until the first one.
        /// </summary>
        CefSharp.IWebBrowser BrowserControl;
        public void OnBeforeContextMenu(CefSharp.IWebBrowser browserControl, CefSharp.IBrowser browser, CefSharp.IFrame frame, CefSharp.IContextMenuParams parameters, CefSharp.IMenuModel model)
        {
            this.BrowserControl = browserControl;
            model.Clear();
            this.Build().Show(System.Windows.Forms.Cursor.Position);
        }

        /// <summary>
        /// Returning false here and in RunContextMenu leaves CEF's default behavior in place.
        /// </summary>
        public bool OnContextMenuCommand(CefSharp.IWebBrowser browserControl, CefSharp.IBrowser browser, CefSharp.IFrame frame, CefSharp.IContextMenuParams parameters, CefSharp.CefMenuCommand commandId, CefSharp.CefEventFlags eventFlags)
        {
            return false;
        }

        public void OnContextMenuDismissed(CefSharp.IWebBrowser browserControl, CefSharp.IBrowser browser, CefSharp.IFrame frame)
        {
            this.DynamicContextMenuItems = null;
        }

        public bool RunContextMenu(CefSharp.IWebBrowser browserControl, CefSharp.IBrowser browser, CefSharp.IFrame frame, CefSharp.IContextMenuParams parameters, CefSharp.IMenuModel model, CefSharp.IRunContextMenuCallback callback)
        {
            return false;
        }


        /// <summary>
        /// Copies the remembered control's current address to the clipboard.
        /// </summary>
        internal override void AdresiKopyala(object sender, EventArgs e)
        {
            System.Windows.Forms.Clipboard.SetText(this.BrowserControl.Address);
        }

        internal override void KaynakGoster(object sender, EventArgs e)
        {
            this.BrowserControl.ShowDevTools();
        }

        internal override void Kes(object sender, EventArgs e)
        {
            this.BrowserControl.Cut();
        }

        /// <summary>
        /// Copy goes through the focused frame, while cut and paste go through the control itself.
        /// </summary>
        internal override void Kopyala(object sender, EventArgs e)
        {
            this.BrowserControl.GetFocusedFrame().Copy();
        }

       

        internal override void Yapistir(object sender, EventArgs e)
        {
            this.BrowserControl.Paste();
        }

        internal override void Yazdir(object sender, EventArgs e)
        {
            this.BrowserControl.Print();
        }
    }
}
