/*
 * Shows an update error message. Its button tells any OnRtUpdateWait subscriber, passing null
 * sender and arguments, and then hides the control.
 */
using System;
using System.Windows.Forms;

namespace RALSAREL.Presentation.Starter.Pages.Guncelleme.UserControls
{
    public partial class RuntimeUpdateErrorScreen : UserControl
    {
        public RuntimeUpdateErrorScreen()
        {
            InitializeComponent();
        }

        public EventHandler OnRtUpdateWait;

        private void btnGoToHome_Click(object sender, EventArgs e)
        {
            if (OnRtUpdateWait != null)
                OnRtUpdateWait(null, null);

            Hide();
        }
    }
}
