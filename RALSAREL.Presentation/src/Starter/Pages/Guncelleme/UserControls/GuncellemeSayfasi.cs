/*
 * Keeps the page responsive by doing its work off the window thread. OnSetDefaultValuesCompleted
 * starts KontrolEt on a pool thread, which fills the three update fields. KontrolEt then either
 * finishes at once, hands over to the session popup, or starts the updater chain. The updaters
 * hand control on through static completion callbacks, so those callbacks are wired before the
 * schema step starts. Any control change made from the pool thread goes back through Invoke.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Entegration.UpdateServiceEntegration.UpdateService;
using RALSAREL.Presentation.Controls.BaseControls;
using RALSAREL.Presentation.Starter.Helper;
using RALSAREL.Presentation.Starter.Pages;
using RALSAREL.Presentation.Starter.Updaters;

namespace RALSAREL.Presentation.Starter.Pages.Guncelleme.UserControls
{
    /// <summary>
    /// Update page of the main window: asks the update server for the schema, data and runtime
    /// updates newer than the installed versions and applies them in that order through
    /// DBSchemaUpdater, DBDataUpdater and RuntimeUpdater, which report their progress in
    /// lblProgresInformation. When other users are still signed in, DbGuncellemeSayfasi asks first
    /// to end their sessions; either answer leads back to
    /// the login through OnUpdateWait. OnUpdateComplete follows the
    /// last step. When the update server cannot be reached, RuntimeUpdateErrorScreen is shown on
    /// the page and its button leads back to the login through OnUpdateWait.
    /// </summary>
    public class GuncellemeSayfasi : RalsarelUserControl
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly RalsarelMainWindowFunctions _mainWindowFunctions;
        /// <summary>
        /// Set by KontrolEt. A null answer from the server is replaced by an empty list, so these
        /// two are not null once the fetch succeeds.
        /// </summary>
        private DatabaseUpdateUrlList _schemaUpdates;
        private DatabaseUpdateUrlList _dataUpdates;
        /// <summary>
        /// Null when the server returns no runtime update; both the update test and the data step's
        /// callback check this.
        /// </summary>
        private RuntimeUpdateUrls _runtimeUpdate;

        /// <summary>
        /// Raised through Tamamla, either when nothing is new or after the last step has run.
        /// </summary>
        public EventHandler OnUpdateComplete;
        /// <summary>
        /// Raised by the error screen's button, and passed on to DbGuncellemeSayfasi when other
        /// sessions are open.
        /// </summary>
        public EventHandler OnUpdateWait;

        public Controls.Components.RalsarelLabel lblProgresInformation;
        private Controls.Components.RalsarelLabel lblBaslik;
        private DevExpress.XtraEditors.MarqueeProgressBarControl progressBar;

        public GuncellemeSayfasi(RalsarelMainWindowFunctions mainWindowFunctions)
        {
            _mainWindowFunctions = mainWindowFunctions;
            InitializeComponent();
        }

        /// <summary>
        /// The three server calls block, so they run on a pool thread rather than on the window
        /// thread.
        /// </summary>
        public override void OnSetDefaultValuesCompleted()
        {
            Task.Run(() => KontrolEt());
        }

        /// <summary>An update address given relative to the update server is made absolute.</summary>
        public string FixedUrlForBackwardCompatibility(string url)
        {
            if (string.IsNullOrEmpty(url) || Uri.IsWellFormedUriString(url, UriKind.Absolute))
                return url;
            return UpdateServiceClient.BaseUrl + "/" + url.TrimStart('/', '\\').Replace('\\', '/');
        }

        private void KontrolEt()
        {
            try
            {
                var client = new UpdateServiceClient();
                // A list replaced this way is still an empty list, but DatabaseUpdateUrls inside
                // an answered list may be null, which is why the test below uses ?. on it.
                _schemaUpdates = client.GetSchemaUpdates(RegHelper.SchemaVersion, RegHelper.KibrisSurum) ?? new DatabaseUpdateUrlList();
                _dataUpdates = client.GetDataUpdates(RegHelper.DBVersion, RegHelper.KibrisSurum) ?? new DatabaseUpdateUrlList();
                _runtimeUpdate = client.GetRuntimeUpdate(RegHelper.RuntimeVersion, RegHelper.KibrisSurum);
            }
            catch (Exception ex)
            {
                // A failure in any of the three calls ends the check with no update attempted; the
                // error screen is built on the window thread.
                log.Error("[GuncellemeSayfasi] Güncelleme bilgileri alınamadı.", ex);
                Invoke(new Action(HataGoster));
                return;
            }

            // For example, an empty schema list, two data entries and a null runtime update give
            // true.
            bool guncellemeVar = (_schemaUpdates.DatabaseUpdateUrls?.Any() ?? false)
                                 || (_dataUpdates.DatabaseUpdateUrls?.Any() ?? false)
                                 || _runtimeUpdate != null;
            if (!guncellemeVar)
            {
                Tamamla();
                return;
            }

            // With other sessions open, the updates are not applied here, and the popup is shown
            // on the window thread.
            if (ActiveUsers.CheckUsers(RegHelper.CurrentAppUser, RegHelper.CurrentAppUserPassword))
            {
                Invoke(new Action(() => StarterPageHelper.ShowPopup(new DbGuncellemeSayfasi(OnUpdateWait), true)));
                return;
            }

            // Still runs on the pool thread.
            GuncellemeleriUygula();
        }

        private void GuncellemeleriUygula()
        {
            // Sets the data layer's connection string from the registry before the first updater
            // starts.
            DatabaseConnectionHelper.SetDBConnectionInfo();
            // The callbacks are static members of the updater classes, so each run overwrites what
            // an earlier run set. The chain is: schema done leads to data, data done leads to
            // runtime or Tamamla, and runtime done leads to Tamamla.
            DBSchemaUpdater.OnDbSchemaUpdateComplete = (s, e) => DBDataUpdater.ProcessDbUpdates(_dataUpdates, this);
            DBDataUpdater.OnDbDataUpdateComplete = (s, e) =>
            {
                if (_runtimeUpdate != null)
                    RuntimeUpdater.ProcessRuntimeUpdates(_runtimeUpdate, this);
                else
                    Tamamla();
            };
            RuntimeUpdater.OnRtUpdateComplete = (s, e) => Tamamla();
            // Comes after all three assignments so that every callback is in place when a step
            // finishes.
            DBSchemaUpdater.ProcessDbSchemaUpdates(_schemaUpdates, this);
        }

        private void HataGoster()
        {
            lblProgresInformation.SetTextAsycControl = "Güncelleme sunucusuna ulaşılamadı";
            progressBar.Visible = false;
            var hataEkrani = new RuntimeUpdateErrorScreen { OnRtUpdateWait = (s, e) => OnUpdateWait?.Invoke(this, EventArgs.Empty) };
            // Centres the screen and clamps each coordinate at 0. For example, a 710x290 page with
            // a 400x200 screen gives (155, 45).
            hataEkrani.Location = new Point(Math.Max(0, (Width - hataEkrani.Width) / 2), Math.Max(0, (Height - hataEkrani.Height) / 2));
            Controls.Add(hataEkrani);
            // Keeps the screen above the labels and the progress bar that were added first.
            hataEkrani.BringToFront();
        }

        private void Tamamla()
        {
            Action complete = () => OnUpdateComplete?.Invoke(this, EventArgs.Empty);
            // Tamamla is called from KontrolEt's pool thread and from the updater callbacks, so
            // OnUpdateComplete is always raised on the window thread.
            if (InvokeRequired)
                Invoke(complete);
            else
                complete();
        }

        private void InitializeComponent()
        {
            lblBaslik = new Controls.Components.RalsarelLabel();
            lblProgresInformation = new Controls.Components.RalsarelLabel();
            progressBar = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            SuspendLayout();
            lblBaslik.Appearance.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            lblBaslik.Appearance.ForeColor = Color.White;
            lblBaslik.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lblBaslik.Location = new Point(5, 180);
            lblBaslik.Size = new Size(700, 30);
            lblBaslik.Text = "Güncellemeler kontrol ediliyor";
            lblProgresInformation.Appearance.ForeColor = Color.White;
            lblProgresInformation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lblProgresInformation.Location = new Point(5, 223);
            lblProgresInformation.Size = new Size(700, 45);
            lblProgresInformation.Text = "Lütfen Bekleyiniz...";
            progressBar.Location = new Point(0, 272);
            progressBar.Size = new Size(710, 18);
            Controls.Add(lblBaslik);
            Controls.Add(lblProgresInformation);
            Controls.Add(progressBar);
            Name = "GuncellemeSayfasi";
            Size = new Size(710, 290);
            ResumeLayout(false);
        }
    }
}
