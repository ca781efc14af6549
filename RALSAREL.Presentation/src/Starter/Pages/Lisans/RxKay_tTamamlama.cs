/*
 * Shows the result of a licence registration request. Sonuc takes the register response and shows
 * either a success panel with the installed-licence count or a warning panel with the code and
 * message the response returned.
 */
using RALSAREL.Presentation.Controls.BaseControls;
using System;
using System.Windows.Forms;
using RALSAREL.Common.StaticData;
using RALSAREL.Business.Transactions;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using RALSAREL.Common.Objects;
using RALSAREL.Data;
using RALSAREL.Entegration.UpdateServiceEntegration;
using RALSAREL.Entegration.Track;
using System.Management;

using ICSharpCode.SharpZipLib.Zip;
using System.ServiceModel;
using RALSAREL.Presentation.Starter.Properties;
using RALSAREL.Common.Helpers;
using System.ServiceProcess;
using RALSAREL.Entegration.RxAppEntegration;
using RALSAREL.Common.Objects.CommonObjects.RxApp.Response;
using RALSAREL.Common.Objects.CommonObjects.RxApp.Request;
using RALSAREL.Common.Objects.Startup;


namespace RALSAREL.Presentation.Starter.Pages.Lisans
{
    public partial class RxKayıtTamamlama : RalsarelUserControl
    {
        #region fields

        #endregion

        #region ctor

        public RxKayıtTamamlama()
        {
            InitializeComponent();
        }

        #endregion

        #region functions

        public override void SetDefaultValues()
        {

        }

        public void Sonuc(RxAppRegisterResponse response)
        {
            // A response counts as success only if the call succeeded and both code and message
            // are null or empty. A successful call that still carries a code or message goes to
            // the warning branch.
            if (response.IsResponseSuccess && String.IsNullOrEmpty(response.code) && String.IsNullOrEmpty(response.message))
            {
                pnlBasarili.Visible = true;
                pnlUyari.Visible = false;
                // With totalLicenceCount 5 and totalSetupCount 2 this reads "5 lisans hakkınızın 2
                // tanesi kuruldu."
                lblAciklama.SetTextAsycControl = response.totalLicenceCount.ToString() + " lisans hakkınızın " + response.totalSetupCount.ToString() + " tanesi kuruldu.";
            }
            else
            {
                // The warning branch puts the response code next to the UYARI label and the
                // message in the description label, which both branches use.
                pnlBasarili.Visible = false;
                pnlUyari.Visible = true;
                lblUyariKod.Text = response.code;
                lblAciklama.Text = response.message;
            }
        }

        #endregion

        private void pnlUyari_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
