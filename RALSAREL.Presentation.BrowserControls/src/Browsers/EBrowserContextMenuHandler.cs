/*
 * Builds WinForms context menus for a browser. DynamicContextMenuItems come first, then five fixed
 * items wired to abstract click handlers that subclasses implement, then one more item only in
 * support mode. Build makes a new ContextMenuStrip on each call.
 */
using System;
using System.Configuration;
using System.Windows.Forms;

namespace RALSAREL.Presentation.BrowserControls.Components.Browsers
{
    internal abstract class EBrowserContextMenuHandler
    {
        /// <summary>
        /// Read once per instance. Only the exact lowercase value true in Browser.SupportMode turns
        /// it on, and a missing setting leaves it off.
        /// </summary>
        public bool ShowPageResource = ConfigurationManager.AppSettings["Browser.SupportMode"] == "true";

        public ToolStripItem[] DynamicContextMenuItems { get; set; }




        protected ContextMenuStrip Build()
        {
            ContextMenuStrip MainMenu = new ContextMenuStrip();
            #region Dinamik ürünler burada ekleniyor

            if (DynamicContextMenuItems != null)
            {
                // The items are added by reference. A ToolStripItem has one owner, so adding them
                // here takes them out of any strip built earlier.
                MainMenu.Items.AddRange(DynamicContextMenuItems);
            }

            #endregion

            #region  İşlemlere göre ürünler burada ekleniyor

            MainMenu.Items.Add(BuildMenuItem("Kopyala", true, Kopyala));

            MainMenu.Items.Add(BuildMenuItem("Kes", true, Kes));

            MainMenu.Items.Add(BuildMenuItem("Yapıştır", true, Yapistir));

            MainMenu.Items.Add(BuildMenuItem("Yazdır", true, Yazdir));

            MainMenu.Items.Add(BuildMenuItem("Adresi Kopyala", true, AdresiKopyala));

            #endregion


            #region Destek modda ise kaynak menüsü eklenmesi


            if (ShowPageResource)
            {
                MainMenu.Items.Add(BuildMenuItem("KAYNAK", true, KaynakGoster));
            }

            #endregion


            return MainMenu;
        }

        private ToolStripItem BuildMenuItem(string text, bool isEnabled, EventHandler clickHandler)
        {
            var newMenuItem = new ToolStripMenuItem
            {
                Text = text,
                Enabled = isEnabled
            };

            // A null handler gives an item that does nothing when clicked.
            if (clickHandler != null)
                newMenuItem.Click += clickHandler;

            return newMenuItem;
        }


        internal abstract void AdresiKopyala(object sender, EventArgs e);

        internal abstract void Yazdir(object sender, EventArgs e);

        internal abstract void Yapistir(object sender, EventArgs e);

        internal abstract void Kes(object sender, EventArgs e);

        internal abstract void Kopyala(object sender, EventArgs e);

        internal abstract void KaynakGoster(object sender, EventArgs e);
    }
}
