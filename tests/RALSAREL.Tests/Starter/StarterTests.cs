/*
 * Drives the starter's main window from the test thread through StarterWindow, as a user would.
 * Each test sets the registry values with StarterState and opens the window on a thread of its
 * own. It then types into and clicks controls by name and answers each modal dialog in the order
 * it appears. The tests share the Starter collection, so the fixture's licence server is running
 * unless a test stops it. Each StarterState puts the registry key, the test users and the
 * starter's statics back on Dispose. Results are read from RegHelper, the page in front and the
 * dialog texts.
 */
using RALSAREL.Common.Exceptions;
using RALSAREL.Entegration.RxAppEntegration.Service;
using RALSAREL.Common.Helpers;
using RALSAREL.Presentation.Starter.Pages.Giris;
using RALSAREL.Presentation.Starter.Pages.Lisans;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RALSAREL.Tests.Starter
{
    /// <summary>
    /// The starter's jobs as a user meets them: the main window as Program opens it, its pages and dialogs,
    /// against the test database and the licence server stand-in.
    /// </summary>
    [Collection("Starter")]
    public class StarterTests
    {
        /// <summary>
        /// The collection's shared fixture; the auto-login test stops and restarts its licence
        /// server.
        /// </summary>
        private readonly StarterFixture fixture;

        public StarterTests(StarterFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// The dialog the starter shows when it cannot reach the database; tests that start without
        /// saved database settings expect it first.
        /// </summary>
        private const string Unreachable = "Veritabanı sunucusu ile bağlantınız yapılamadı. Lütfen teknik destek ile görüşünüz.";

        [Fact]
        public void StartWithoutRegistryValuesOpensTheDatabaseSettingsPage()
        {
            // An empty key leaves the starter without database settings, so it reports the
            // database unreachable and opens the settings page.
            using (new StarterState())
            using (var starter = new StarterWindow())
            {
                Assert.Equal(Unreachable, starter.Answer());
                Assert.NotNull(starter.Page<DBAyarlari>());
            }
        }

        [Fact]
        public void DatabaseSettingsAreTestedSavedAndOpenTheLoginPage()
        {
            // The page has no field for the database name: it tests against the registry's DBName.
            using (new StarterState("DBName", TestSupport.Database))
            using (var starter = new StarterWindow())
            {
                Assert.Equal(Unreachable, starter.Answer());
                var page = starter.Page<DBAyarlari>();
                starter.Check(page, "rbtnTerminal", true);
                starter.Check(page, "cBoxOnTanımli", false);
                starter.Type(page, "txtPort", TestSupport.Port);
                starter.Type(page, "txtServer", "127.0.0.2");
                starter.Click(page, "btnTest");
                Assert.Equal("Bağlantı Kurulamadı!", starter.Answer());

                starter.Type(page, "txtServer", TestSupport.Host);
                starter.Click(page, "btnTest");
                Assert.Equal("Bağlantı Başarılı!", starter.Answer());
                // Saving moves on to the login page and writes the server, port and terminal flag,
                // which the asserts below read back through RegHelper.
                starter.Click(page, "btnKaydet");

                Assert.NotNull(starter.Page<KullaniciGiris>());
                Assert.Equal(TestSupport.Host, RegHelper.DBServer);
                Assert.Equal(TestSupport.Port, RegHelper.DBPort);
                Assert.Equal("true", RegHelper.IsTerminal);
                // The saved key is only checked to be set, not for its value.
                Assert.False(string.IsNullOrEmpty(RegHelper.DBServerKey));
            }
        }

        [Fact]
        public void LoginListsTheUsersAndChecksThePassword()
        {
            using (var state = new StarterState(StarterState.Installed()))
            {
                state.AddUser("giris_eczaci", "s1fre");
                using (var starter = new StarterWindow())
                {
                    var page = starter.Page<KullaniciGiris>();
                    // The combo box must list the new user; its items are compared as GetItemText
                    // shows them.
                    starter.Run(() => Assert.Contains("giris_eczaci", ((ComboBox)StarterWindow.Find(page, "cBoxKullaniciAdi")).Items.Cast<object>().Select(i => ((ComboBox)StarterWindow.Find(page, "cBoxKullaniciAdi")).GetItemText(i))));

                    // Each attempt's dialog is answered before the next one, since the modal
                    // dialog holds the page until it closes.
                    foreach (var attempt in new[] {
                        new[] { "giris_eczaci", "", "Lütfen şifrenizi giriniz." },
                        new[] { "giris_eczaci", "yanlis", "Kullanıcı şifresi hatalı. Lütfen tekrar deneyiniz" },
                        new[] { "giris_bilinmeyen", "s1fre", "Kayıtlı kullanıcı bulunamadı. Lütfen tekrar deneyiniz." } })
                    {
                        starter.Type(page, "cBoxKullaniciAdi", attempt[0]);
                        starter.Type(page, "pBoxSifre", attempt[1]);
                        starter.Click(page, "btnGiris");
                        Assert.Equal(attempt[2], starter.Answer());
                    }
                    // None of the failed attempts may have stored a login user.
                    Assert.NotEqual("giris_eczaci", RegHelper.LUser);

                    starter.Type(page, "cBoxKullaniciAdi", "giris_eczaci");
                    starter.Type(page, "pBoxSifre", "s1fre");
                    starter.Click(page, "btnGiris");
                    // The login is complete when the licence check takes over.
                    Assert.NotNull(starter.Page<LisansKontrol>());
                    Assert.Equal("giris_eczaci", RegHelper.LUser);
                    Assert.Equal("giris_eczaci", RegHelper.CurrentAppUser);
                }
            }
        }

        [Fact]
        public void LicenceCheckIsRefusedAndTheProgramTakesItsRefusalPath()
        {
            using (var state = new StarterState(StarterState.Installed()))
            {
                state.AddUser("giris_eczaci", "s1fre");
                using (var starter = new StarterWindow())
                {
                    var page = starter.Page<KullaniciGiris>();
                    starter.Type(page, "cBoxKullaniciAdi", "giris_eczaci");
                    starter.Type(page, "pBoxSifre", "s1fre");
                    starter.Click(page, "btnGiris");
                    // No licence is stored for this computer: the licensing page opens and nothing is granted.
                    Assert.NotNull(starter.Page<LisansKontrol>());
                    Assert.Equal("", RegHelper.RxLicenceKey);

                    // The refusal warning: 'Lisansla' keeps the licensing page.
                    starter.Window.BeginInvoke(new Action(starter.Window.ShowLicenceWarning));
                    Assert.StartsWith("Lisans bilgileriniz ile ilgili bir sorun oluştu.", starter.Answer("Lisansla"));
                    Assert.NotNull(starter.Page<LisansKontrol>());
                    Assert.Equal("", RegHelper.RxLicenceKey);
                }
                // The RX portal (the stand-in) refuses the user check with 401: the client raises the type that
                // CallUserCheckService catches to open the change-password page.
                Assert.Throws<UnauthorizedRestServiceException>(() => RxAppRestHelper.UserCheck("eczane@example.com", "portal", "RX6E-A1B2-C3D4-E5F6", "udid", "key"));
            }
        }

        [Fact]
        public void AutoLoginHandsTheUserOverToTheMainApplicationAndCloses()
        {
            using (var mainApp = new MainApp())
            using (var state = new StarterState(StarterState.Installed("AppExe", mainApp.Exe, "AppPath", Path.GetDirectoryName(mainApp.Exe))))
            {
                state.AddUser("giris_eczaci", "s1fre");
                // The RX portal can't be reached: the internet check fails.
                fixture.StopLicenceServer();
                try
                {
                    // Program's three arguments: user, password, and "true" for an updated application.
                    using (var starter = new StarterWindow("giris_eczaci", "s1fre", "true"))
                    {
                        // Answering the internet warning lets the auto login go on to start the
                        // main application.
                        Assert.StartsWith("İnternet bağlantınızda veya yerel ağ ayarlarınızda problem", starter.Answer());
                        var started = mainApp.Started();
                        // The main application is started in the AppPath directory given to
                        // Installed.
                        Assert.Equal(Path.GetDirectoryName(mainApp.Exe), started[0]);
                        // All arguments come as one string with '|' between user, password, a GUID
                        // and the update flag.
                        var arguments = started[1].Split('|');
                        Assert.Equal(new[] { "giris_eczaci", "s1fre" }, arguments.Take(2));
                        Assert.True(Guid.TryParse(arguments[2], out _));
                        Assert.Equal("CS_APP_UPDATED", arguments[3]);
                        // Once the user has been handed over, CurrentAppUser is empty.
                        Assert.Equal("", RegHelper.CurrentAppUser);
                        // The starter closes itself after the hand-over; the test fails if its
                        // thread has not ended within 30 seconds.
                        starter.WaitForClose();
                    }
                }
                finally { fixture.StartLicenceServer(); }
            }
        }
    }
}
