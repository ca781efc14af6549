/*
 * Shows DotNetBrowser popups in WinForms. Handle queues the work onto the parent control's thread,
 * where ShowPopup binds a BrowserView to the popup browser. ShowPopup also installs a new handler
 * on that popup browser, so popups opened from a popup take the same path with the popup view as
 * their parent. A Form is built only when the EBrowser's IsShowPopup is set; it is sized from the
 * popup rectangle, or 1024 by 768 when the rectangle is empty. Closing the form disposes the popup
 * browser, disposing the browser closes and disposes the form, and title changes update the form
 * caption.
 */
using System;
using System.Windows.Forms;
using DotNetBrowser;
using DotNetBrowser.Browser;
using DotNetBrowser.Browser.Handlers;
using DotNetBrowser.Geometry;
using DotNetBrowser.Handlers;
using DotNetBrowser.WinForms;
using DialogResult = System.Windows.Forms.DialogResult;

namespace RALSAREL.Presentation.BrowserControls.Components.Browsers.Browser.DnBrowser
{
    public class OpenPopupHandler : IHandler<OpenPopupParameters>
    {
        public readonly EBrowser ABrowser;

        private readonly System.Windows.Forms.Control parent;
        public OpenPopupHandler(EBrowser browser, System.Windows.Forms.Control parent)
        {
            this.parent = parent;
            ABrowser = browser;
        }

        public void Handle(OpenPopupParameters parameters)
        {
            Action a = () => ShowPopup(parameters.PopupBrowser, parameters.Rectangle);
            // BeginInvoke returns at once, so Handle finishes before the popup is shown. The
            // parent control needs a created handle for this call to work.
            parent.BeginInvoke(a);
        }

        private void ShowPopup(IBrowser popupBrowser, Rectangle rectangle)
        {
            Form form;
            // Create Windows Forms UI control and attach it to the browser:
            BrowserView popupView = new BrowserView
            {
                Dock = DockStyle.Fill // so that it will occupy the entire window of popup
            };
            popupView.InitializeFrom(popupBrowser);

            popupBrowser.OpenPopupHandler = new OpenPopupHandler(ABrowser, popupView);


            if (ABrowser.IsShowPopup)
            {
                // Create popup form and add popup control to it
                form = new Form();
                form.ShowIcon = false;

                if (!rectangle.IsEmpty)
                {
                    form.StartPosition = FormStartPosition.Manual;
                    form.Location = new System.Drawing.Point(rectangle.Origin.X, rectangle.Origin.Y);
                    // The popup's size is cast to int for both the client area and the view.
                    form.ClientSize = new System.Drawing.Size((int)rectangle.Size.Width, (int)rectangle.Size.Height);

                    popupView.Width = (int)rectangle.Size.Width;
                    popupView.Height = (int)rectangle.Size.Height;
                }
                else
                {
                    form.Width = 1024;
                    form.Height = 768;
                }

                form.Closed += (sender, e) =>
                {
                    // Removing the view first keeps the form's own teardown from disposing the
                    // view along with the form.
                    form.Controls.Clear();
                    if (!popupBrowser.IsDisposed) popupBrowser.Dispose();
                };

                popupBrowser.TitleChanged += (sender, e) =>
                {
                    form.BeginInvoke(new Action(() => form.Text = e.Title));
                };

                popupBrowser.Disposed += (s, ee) =>
                {
                    Action a = () =>
                    {
                        form.Controls.Clear();
                        form.Hide();
                        form.Close();
                        form.Dispose();
                    };

                    form.BeginInvoke(a);
                };
                form.Controls.Add(popupView);
                form.Show();
            }
        }
    }
}
