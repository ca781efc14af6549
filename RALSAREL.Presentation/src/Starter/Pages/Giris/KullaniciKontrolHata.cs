/*
 * Displays the three constructor values in the labels of a yes/no panel and forwards each button
 * press to whatever handler the host placed in the matching delegate field.
 */
using System;
using System.Windows.Forms;
using RALSAREL.Presentation.Controls.BaseControls;

namespace RALSAREL.Presentation.Starter.Pages.Giris
{
    public partial class KullaniciKontrolHata : RalsarelUserControl
    {
        public EventHandler OnConfirmClicked;
        public EventHandler OnCancelClicked;
        public KullaniciKontrolHata(string lisans, string sifre, string anahtar)
        {
            InitializeComponent();
            lblSeriNo.SetTextAsycControl = lisans;
            lblSifre.SetTextAsycControl = sifre;
            lblAnahtar.SetTextAsycControl = anahtar;
        }
        private void btnEvet_Click(object sender, EventArgs e)
        {
            // Passes null for sender and args, and skips the call when no handler is set.
            OnConfirmClicked?.Invoke(null, null);
        }
        private void btnHayir_Click(object sender, EventArgs e)
        {
            OnCancelClicked?.Invoke(null, null);
        }
    }
}
