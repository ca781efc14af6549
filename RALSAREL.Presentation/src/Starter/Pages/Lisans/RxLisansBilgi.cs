/*
 * Shows license registration details: a label links to the portal address from app settings, and
 * LisansNumarasiGoster displays a license number.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using RALSAREL.Presentation.Controls.BaseControls;
using System.Configuration;
namespace RALSAREL.Presentation.Starter.Pages.Lisans
{
    public partial class RxLisansBilgi : RalsarelUserControl
    {
        public RxLisansBilgi()
        {
            InitializeComponent();
            // Runs after InitializeComponent, whose label text holds the {0} placeholder this
            // fills.
            ralsarelLabel2.Text = String.Format(ralsarelLabel2.Text, ConfigurationManager.AppSettings["RxPortalLinki"]);
        }

        private void ralsarelLabel2_Click(object sender, EventArgs e)
        {
            Process.Start(ConfigurationManager.AppSettings["RxPortalLinki"]);
        }


        public void LisansNumarasiGoster(string lisansNo)
        {
            lblLisansNo.SetTextAsycControl = lisansNo;
        }
    }

}
