using System;
using System.Windows.Forms;
using RALSAREL.Presentation.Controls.BaseControls;

namespace RALSAREL.Presentation.Controls.Components
{
    public partial class RalsarelMultilineMessageBox : RalsarelUserControl
    {
        public RalsarelForm MultilineForm { get; internal set; }

        public RalsarelMultilineMessageBox(String mesaj)
        {
            InitializeComponent();
            mtbMesaj.TextAsycControl = mesaj;
            Disposed += this.OnDisposed;
        }

        private void OnDisposed(object sender, EventArgs e)
        {
            btnKapat.Click -= this.btnKapat_Click;
            Disposed -= this.OnDisposed;
            this.DisposePage();
        }

        private void btnKapat_Click(object sender, EventArgs e)
        {
            // MultilineForm must be assigned through the internal setter before the button is
            // clicked, otherwise this throws NullReferenceException.
            // Closed before disposal: Mono leaves the other windows disabled when a modal form
            // is only disposed.
            MultilineForm.Close();
            MultilineForm.Dispose();
        }
    }
}
