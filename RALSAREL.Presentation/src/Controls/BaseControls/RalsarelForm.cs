using System.Drawing;
using System.Windows.Forms;
using RALSAREL.Presentation.Resources;

namespace RALSAREL.Presentation.Controls.BaseControls
{
    public class RalsarelForm : BaseRalsarelForm
    {
        private readonly BaseRalsarelUserControl _userControl;

        /// <summary>
        /// Gets setted  user control
        /// </summary>
        /// <returns> Load UserControl</returns>
        private BaseRalsarelUserControl UserControl { get; set; }

        /// <summary>
        /// Constructor Of the RalsarelForm
        /// </summary>
        public RalsarelForm()
        {
            SetEvents();
        }

        /// <summary>
        /// Constructor Of the RalsarelForm
        /// </summary>
        /// <param name="userControl">
        /// UserControl To show a RalsarelForm
        /// </param>
        public RalsarelForm(BaseRalsarelUserControl userControl = null)
        {
            SetEvents();
            _userControl = userControl;
            // With no user control the form keeps its default size and caption.
            if (_userControl != null)
            {
                Controls.Add(_userControl);
                // The extra 10 and 15 pixels leave room for the window border, so a 400x300
                // control gives a 410x315 form.
                Width = _userControl.Width + 10;
                Height = _userControl.Height + 15;
                _userControl.Dock = DockStyle.Fill;
                Text = _userControl.Caption;
            }
        }

        private void SetEvents()
        {
            Icon = Helper.GetObject<Icon>("ralsarel");
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MinimizeBox = false;
            MaximizeBox = false;
            FormClosed += OnFormClosed;
        }

        /// <summary>
        /// On close, the owner is restored from minimized and activated. With no owner, the open
        /// form named "RalsarelMainWindow" gets the same treatment, then the child controls are
        /// released.
        /// </summary>
        private void OnFormClosed(object sender, FormClosedEventArgs formClosedEventArgs)
        {
            if (Owner != null)
            {
                if (Owner.WindowState == FormWindowState.Minimized)
                {
                    Owner.WindowState = FormWindowState.Normal;
                }
                Owner.Activate();
            }
            else
            {
                var mainWindow = Application.OpenForms["RalsarelMainWindow"] as MainForm;
                if (mainWindow != null)
                {
                    if (mainWindow.WindowState == FormWindowState.Minimized)
                    {
                        mainWindow.WindowState = FormWindowState.Normal;
                    }
                    mainWindow?.Activate();
                }
            }

            RalsarelFormClosed();
        }

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(RalsarelForm));
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 13F);
            ClientSize = new Size(278, 254);
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            Name = "RalsarelForm";
            ResumeLayout(false);
        }
    }
}
