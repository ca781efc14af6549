using RALSAREL.Presentation.Starter.Pages.Giris;
using RALSAREL.Presentation.Starter.Pages.Guncelleme.UserControls;
using RALSAREL.Presentation.Starter.Pages.Lisans;
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RALSAREL.Tests.Starter
{
    /// <summary>
    /// ChangePasswordPage of the main window, as a user works it.
    /// </summary>
    [Collection("Starter")]
    public class UserScreensTests
    {
        [Fact]
        public void ChangePasswordPageAsksForThePasswordAndGoesOnWithoutUpdate()
        {
            using (var state = new StarterState(StarterState.Installed()))
            {
                state.AddUser("w017_eczaci", "s1fre");
                using (var starter = new StarterWindow())
                {
                    var login = starter.Page<KullaniciGiris>();
                    starter.Type(login, "cBoxKullaniciAdi", "w017_eczaci");
                    starter.Type(login, "pBoxSifre", "s1fre");
                    starter.Click(login, "btnGiris");
                    starter.Page<LisansKontrol>();

                    string exit = null;
                    ChangePasswordPage page = null;
                    starter.Run(() =>
                    {
                        page = new ChangePasswordPage
                        {
                            OnExit = (o, a) => exit = "OnExit",
                            OnExitFault = (o, a) => exit = "OnExitFault",
                            OnExitWithoutUpdate = (o, a) => exit = "OnExitWithoutUpdate"
                        };
                        starter.Window.ChangePanelKontorl(page);
                    });
                    starter.Page<ChangePasswordPage>();
                    starter.Click(page, "btnKaydet");
                    Assert.Equal("Lütfen şifre giriniz.", starter.Answer());

                    // The portal stand-in refuses every password: the page says so and saves nothing.
                    starter.Type(page, "txtPassword", "yeni123");
                    starter.Click(page, "btnKaydet");
                    Assert.False(string.IsNullOrEmpty(starter.Answer()));
                    Assert.Null(exit);

                    starter.Click(page, "btnSkip");
                    starter.Answer("Devam Et");
                    starter.WaitFor(() => exit, "the page to go on");
                    Assert.Equal("OnExitWithoutUpdate", exit);
                }
            }
        }
    }
}
