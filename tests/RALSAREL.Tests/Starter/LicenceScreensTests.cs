using Npgsql;
using RALSAREL.Common.Helpers;
using RALSAREL.Presentation.Starter.Pages.Giris;
using RALSAREL.Presentation.Starter.Pages.Lisans;
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace RALSAREL.Tests.Starter
{
    /// <summary>
    /// The licensing wizard (LisansKontrol and its pages) as a user walks it after login: LisansKontrolFunction sends the
    /// registration to the licence server stand-in, which refuses it, and the refusal is shown on RxKayıtTamamlama.
    /// </summary>
    [Collection("Starter")]
    public class LicenceScreensTests
    {
        [Fact]
        public void RegistrationIsSentAndItsRefusalIsShown()
        {
            using (var state = new StarterState(StarterState.Installed()))
            {
                state.AddUser("lisans_eczaci", "s1fre");
                using (var starter = new StarterWindow())
                {
                    var login = starter.Page<KullaniciGiris>();
                    starter.Type(login, "cBoxKullaniciAdi", "lisans_eczaci");
                    starter.Type(login, "pBoxSifre", "s1fre");
                    starter.Click(login, "btnGiris");
                    var wizard = starter.Page<LisansKontrol>();
                    // Mono's WindowsFormsSynchronizationContext posts through one static control made on the process's
                    // first window thread; the registration worker's completion must reach this window's thread.
                    starter.Run(() =>
                    {
                        var marshal = new Control();
                        IntPtr handle = marshal.Handle;
                        typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static)?.SetValue(null, marshal);
                    });
                    T Shown<T>() where T : Control => starter.WaitFor(() =>
                        StarterWindow.Find(wizard, "pnlMain")?.Controls.Count > 0 ? StarterWindow.Find(wizard, "pnlMain").Controls[0] as T : null, typeof(T).Name);
                    bool NextEnabled() { bool enabled = false; starter.Run(() => enabled = StarterWindow.Find(wizard, "btnNext").Enabled); return enabled; }

                    // No licence number yet: the serial page keeps Next disabled.
                    var serial = Shown<LisansNumarasi>();
                    Assert.False(NextEnabled());
                    starter.Type(serial, "txtSerial1", "RX6E");
                    starter.Type(serial, "txtSerial2", "A1B2");
                    starter.Type(serial, "txtSerial3", "C3D4");
                    starter.Type(serial, "txtSerial4", "E5F6");
                    // Back to the intro and forward again: the wizard checks the number on the way in.
                    starter.Click(wizard, "btnPrev");
                    Shown<LisansBilgilendirme>();
                    starter.Click(wizard, "btnNext");
                    Shown<LisansNumarasi>();
                    Assert.True(NextEnabled());

                    starter.Click(wizard, "btnNext");
                    starter.Click(Shown<RxUyelikDurumu>(), "btnUye");
                    var portalLogin = Shown<RxKullaniciGiris>();
                    Assert.False(NextEnabled());
                    starter.Type(portalLogin, "txtMail", "eczane@example.com");
                    starter.Type(portalLogin, "pBoxSifre", "portal123");
                    Assert.True(NextEnabled());

                    starter.Click(wizard, "btnNext");
                    var summary = Shown<RxLisansBilgi>();
                    starter.Run(() => Assert.Equal("RX6E-A1B2-C3D4-E5F6", StarterWindow.Find(summary, "lblLisansNo").Text));
                    starter.Click(wizard, "btnNext");

                    // The stand-in's refusal (401, which the client raises as UnauthorizedRestServiceException) on the result
                    // page's warning panel: the portal's reason, no code; Next stays disabled.
                    var result = Shown<RxKayıtTamamlama>();
                    starter.Run(() =>
                    {
                        Assert.True(StarterWindow.Find(result, "pnlUyari").Visible);
                        Assert.Equal("", StarterWindow.Find(result, "lblUyariKod").Text);
                        Assert.Equal("Lisans doğrulanamadı.", StarterWindow.Find(result, "lblAciklama").Text);
                    });
                    Assert.False(NextEnabled());

                    // Nothing was granted: no licence in the registry or the database.
                    Assert.Equal("", RegHelper.RxLicenceKey);
                    Assert.Equal("", RegHelper.RxUDIDKey);
                    using (var connection = new NpgsqlConnection(StarterState.ConnectionString))
                    {
                        connection.Open();
                        using (var command = new NpgsqlCommand("select count(*) from ralsarel_tbl_kullanici_lisans_bilgi where pc_name = @n", connection))
                        {
                            command.Parameters.AddWithValue("n", Environment.MachineName);
                            Assert.Equal(0L, (long)command.ExecuteScalar());
                        }
                    }

                    // Back from the refusal goes to the portal login page.
                    starter.Click(wizard, "btnPrev");
                    Shown<RxKullaniciGiris>();
                }
            }
        }
    }
}
