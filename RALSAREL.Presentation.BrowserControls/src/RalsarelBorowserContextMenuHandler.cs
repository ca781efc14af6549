/*
 * Replaces Chromium's own context menu in a CefSharp browser with a WinForms one.
 * OnBeforeContextMenu empties the native model and stores the browser control. It then builds a
 * new ContextMenuStrip from AdditionalItems plus five fixed items and shows it at the cursor.
 * Every fixed item routes to YazdirOnClick, which picks the action from the item's Tag and runs it
 * against the stored control. AdditionalItems is cleared when the menu is dismissed, so it must be
 * set again before each menu.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CefSharp;

namespace RALSAREL.Presentation.BrowserControls.Components
{
    public class RalsarelBorowserContextMenuHandler : IContextMenuHandler
    {
        private IWebBrowser BrowserControl;
        private ContextMenuStrip Strip;
        public ToolStripItem[] AdditionalItems;

        public void OnBeforeContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model)
        {
            BrowserControl = browserControl;
            // With the model empty and RunContextMenu returning false, Chromium has no items of
            // its own to show.
            model.Clear();

            Strip = new ContextMenuStrip();

            #region dinamik ürünler ekleniyor 

            if (AdditionalItems != null)
            {
                Strip.Items.AddRange(AdditionalItems);
            }

            #endregion


            #region RALSAREL eklenen manüler ürünler


            ToolStripMenuItem KopyalaToolStripMenuItem = new ToolStripMenuItem { Tag = "Kopyala", Text = "Kopyala" };
            KopyalaToolStripMenuItem.Click += YazdirOnClick;
            Strip.Items.Add(KopyalaToolStripMenuItem);

            KopyalaToolStripMenuItem = new ToolStripMenuItem { Tag = "Kes", Text = "Kes" };
            KopyalaToolStripMenuItem.Click += YazdirOnClick;
            Strip.Items.Add(KopyalaToolStripMenuItem);

            KopyalaToolStripMenuItem = new ToolStripMenuItem { Tag = "Yapistir", Text = "Yapıştır" };
            KopyalaToolStripMenuItem.Click += YazdirOnClick;
            Strip.Items.Add(KopyalaToolStripMenuItem);

            KopyalaToolStripMenuItem = new ToolStripMenuItem { Tag = "Yazdir", Text = "Yazdır" };
            KopyalaToolStripMenuItem.Click += YazdirOnClick;
            Strip.Items.Add(KopyalaToolStripMenuItem);


            KopyalaToolStripMenuItem = new ToolStripMenuItem { Tag = "AdresiKopyala", Text = "Adresi Kopyala" };
            KopyalaToolStripMenuItem.Click += YazdirOnClick;
            Strip.Items.Add(KopyalaToolStripMenuItem);

            #endregion






            // Cursor.Position is in screen coordinates, which Show takes as a screen location.
            Strip.Show(Cursor.Position);
        }

       
        private void YazdirOnClick(object sender, EventArgs eventArgs)
        {
            
            (sender as ToolStripMenuItem).Click -= YazdirOnClick;

            
            String TAG = (sender as ToolStripMenuItem).Tag.ToString();
            // Tags are compared exactly, so each fixed item's Tag must match one of these cases.
            switch (TAG)
            {

                case "Kopyala":

                    // Copy acts on the focused frame, while cut, paste, select-all and print go
                    // through the browser control.
                    var focusedFrame = BrowserControl.GetFocusedFrame();

                    focusedFrame.Copy();

                    break;
                case "Kes":

                    BrowserControl.Cut();
                    break;
                case "Yapistir":
                    BrowserControl.Paste();
                    break;
                case "Yazdir":


                    // For one specific page address only, the whole page is selected before
                    // printing.
                    if (BrowserControl.Address == "https://www.sencard.com.tr/WebPro/frmWebProProvisionDetail.aspx")
                    {
                        BrowserControl.SelectAll();
                    }

                    BrowserControl.Print();
                    break;

                case "AdresiKopyala":

                    // Clipboard.SetText throws on a null or empty string, so a blank address makes
                    // this throw.
                    Clipboard.SetText(BrowserControl.Address);


                    break;

                case "Kaynak":

                    BrowserControl.ShowDevTools();
                    break;
            }

        }

        /// <summary>
        /// Returning false leaves command handling to CefSharp's default.
        /// </summary>
        public bool OnContextMenuCommand(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, CefMenuCommand commandId, CefEventFlags eventFlags)
        {
            return false;
        }

        public void OnContextMenuDismissed(IWebBrowser browserControl, IBrowser browser, IFrame frame)
        {
            AdditionalItems = null;
        }

        public bool RunContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model, IRunContextMenuCallback callback)
        {
            return false;
        }
    }
}
