/*
 * Tells the user the license is passive: the constructor sets the message and portal address,
 * Tamam opens a contact page and raises onDoneTouched, and Vazgeç exits the application.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using RALSAREL.Presentation.Controls.BaseControls;
using System.Configuration;

namespace RALSAREL.Presentation.Starter.Pages.Lisans
{
    public partial class RxPasifEkrani : RalsarelUserControl
    {
        public EventHandler onDoneTouched;
        public RxPasifEkrani(string mesaj)
        {
            InitializeComponent();
            // With a null or blank message, the designer's default text stays.
            if (!string.IsNullOrWhiteSpace(mesaj))
            {
                lblMesaj.Text = "Bu Lisans Pasif Duruma Çekilmiştir. " + mesaj;
            }
            ralsarelLabel3.Text = String.Format(ralsarelLabel3.Text, ConfigurationManager.AppSettings["RxPortalLinki"]);
        }

        private void tbnTamam_Click(object sender, EventArgs e)
        {
            // "Iletisim" is appended as is, so RxRalsarelWebLinki must end with a path separator.
            Process.Start(ConfigurationManager.AppSettings["RxRalsarelWebLinki"] + "Iletisim");
            if (onDoneTouched != null)
            {
                // Raised with null sender and args, so handlers must not rely on either.
                onDoneTouched(null, null);
            }
        }

        private void btnVazgec_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }
    }
}
