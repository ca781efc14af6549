/*
 * Shows a WinForms popup as the browser's context menu and maps the base class's menu actions onto
 * browser calls. The view and browser are read from the owning control once, at construction.
 * ShowMenu returns a task the browser waits on and posts the menu work to the UI thread.
 */
using DotNetBrowser.Browser.Handlers;
using DotNetBrowser.Frames;
using DotNetBrowser.WinForms;

using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace RALSAREL.Presentation.BrowserControls.Components.Browsers.Browser.DnBrowser
{
    internal class DnbContextMenuHandler : EBrowserContextMenuHandler
    {
        private EDotNetBrowser EDotNetBrowser;
        private BrowserView browserView;
        private DotNetBrowser.Browser.IBrowser Browser;      

        public DnbContextMenuHandler(EDotNetBrowser eDotNetBrowser)
        {
            EDotNetBrowser = eDotNetBrowser;
            browserView = eDotNetBrowser.browserView;
            Browser = eDotNetBrowser.browser;
        }


        /// <summary>
        /// Only requests that carry a spell-check menu show the popup; every other request
        /// completes at once with Close. The first TrySetResult wins, and later calls do nothing.
        /// </summary>
        public Task<ShowContextMenuResponse> ShowMenu(ShowContextMenuParameters parameters)
        {
            var tcs = new TaskCompletionSource<ShowContextMenuResponse>();

            if (parameters.SpellCheckMenu != null)
            {
                EDotNetBrowser.BeginInvoke(new Action(() =>
                {
                    var popupMenu = Build();

                    EventHandler<DotNetBrowser.Browser.Events.FocusRequestedEventArgs> onFocusRequested = null;
                    // If the page asks for focus while the menu is open, the menu is closed on the
                    // view's thread. The handler then unsubscribes itself, so it runs once per
                    // shown menu.
                    onFocusRequested = (sender, args) =>
                    {
                        browserView.BeginInvoke(new Action(() => { popupMenu.Close(); }));

                        parameters.Browser.FocusRequested -= onFocusRequested;
                    };

                    parameters.Browser.FocusRequested += onFocusRequested;

                    ToolStripDropDownClosedEventHandler menuOnClosed = null;
                    menuOnClosed = (sender, args) =>
                    {
                        // A close caused by an item click sets no result here, while other close
                        // reasons report Close. In both cases the dynamic items are cleared and
                        // the handler detaches, so handlers do not pile up across menus.
                        if (args.CloseReason != ToolStripDropDownCloseReason.ItemClicked)
                            tcs.TrySetResult(ShowContextMenuResponse.Close());

                        DynamicContextMenuItems = null;
                        popupMenu.Closed -= menuOnClosed;
                    };

                    popupMenu.Closed += menuOnClosed;

                    var menuLocation = new Point(parameters.Location.X, parameters.Location.Y);

                    popupMenu.Show(browserView.Parent, menuLocation);

                    // Show returns without waiting for the user, so the browser gets Close as soon
                    // as the menu is up. The later TrySetResult in the Closed handler then returns
                    // false.
                    tcs.TrySetResult(ShowContextMenuResponse.Close());
                }));
            }
            else
            {
                tcs.TrySetResult(ShowContextMenuResponse.Close());
            }

            return tcs.Task;
        }

        internal override void AdresiKopyala(object sender, EventArgs e)
        {
            Clipboard.SetText(Browser.Url);
        }

        internal override void KaynakGoster(object sender, EventArgs e)
        {
            Browser.DevTools.Show();
        }

        internal override void Kes(object sender, EventArgs e)
        {
            Browser.MainFrame.Execute(EditorCommand.Cut());
        }

        internal override void Kopyala(object sender, EventArgs e)
        {
            Browser.MainFrame.Execute(EditorCommand.Copy());
        }

        internal override void Yapistir(object sender, EventArgs e)
        {
            Browser.MainFrame.Execute(EditorCommand.Paste());
        }

        internal override void Yazdir(object sender, EventArgs e)
        {
            EDotNetBrowser.Print();
        }
    }
}
