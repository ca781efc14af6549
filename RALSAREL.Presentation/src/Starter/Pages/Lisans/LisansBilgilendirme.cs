/*
 * Shows an information message whose resource text is formatted at construction with the portal
 * link read from the RxPortalLinki application setting.
 */
using RALSAREL.Presentation.Controls.BaseControls;

namespace RALSAREL.Presentation.Starter.Pages.Lisans
{
    public partial class LisansBilgilendirme : RalsarelUserControl
    {
        public LisansBilgilendirme()
        {
            InitializeComponent();

            ralsarelLblBilgi.Text = string.Format(ralsarelLblBilgi.Text,
                System.Configuration.ConfigurationManager.AppSettings["RxPortalLinki"]);
        }

        public override void SetDefaultValues()
        {
        }
    }
}
