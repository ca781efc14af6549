/*
 * Drives the starter's user screens through StarterWindow, against the database that StarterState
 * sets up: the user grid opened from the login page, its add-user form, and the change-password
 * page. A user is added and then logs in. The add form's messages for an empty name and for an
 * existing name are checked. The change-password page's empty, refused and skip paths are checked,
 * with the skip path leaving through OnExitWithoutUpdate. Users created by a test are removed by
 * direct SQL before and after it, so reruns do not collide.
 */
using Npgsql;
using RALSAREL.Presentation.Starter.Pages.Giris;
using RALSAREL.Presentation.Starter.Pages.Guncelleme.UserControls;
using RALSAREL.Presentation.Starter.Pages.Kullanicilar;
using RALSAREL.Presentation.Starter.Pages.Lisans;
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RALSAREL.Tests.Starter
{
    /// <summary>
    /// The user screens as a user works them: KullaniciGrid opened from the login page, its add-user form
    /// KullaniciEkleme, and ChangePasswordPage of the main window.
    /// </summary>
    [Collection("Starter")]
    public class UserScreensTests
    {
        /// <summary>
        /// Waits until any visible open form holds a control named after the type T, searched
        /// through all nested controls, and returns the last match found across those forms; this
        /// finds a control only if it is named with its own type name.
        /// </summary>
        private static T Popup<T>(StarterWindow starter) where T : Control => starter.WaitFor(() =>
            Application.OpenForms.Cast<Form>().Where(f => f.Visible).Select(f => f.Controls.Find(typeof(T).Name, true).FirstOrDefault() as T)
                .LastOrDefault(c => c != null), typeof(T).Name);

        /// <summary>
        /// Deletes the user by name with a parameterized statement; a name with no row deletes
        /// nothing and does not fail.
        /// </summary>
        private static void Remove(string name)
        {
            using (var connection = new NpgsqlConnection(StarterState.ConnectionString))
            {
                connection.Open();
                using (var command = new NpgsqlCommand("delete from ralsarel_tbl_kullanicilar where kullanici_adi = @n", connection))
                {
                    command.Parameters.AddWithValue("n", name);
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Opens the grid by calling the login page's private click handler rather than clicking
        /// it, then clicks the grid's add button and returns the add form found among the open
        /// forms.
        /// </summary>
        private static KullaniciEkleme OpenAddForm(StarterWindow starter, KullaniciGiris login)
        {
            // The login page takes its clicks once it has loaded its user list.
            starter.WaitFor(() => StarterWindow.Find(login, "btnKullaniciDuzenle").Enabled && StarterWindow.Find(login, "panelLoading")?.Visible != true ? "ready" : null, "the login page");
            System.Threading.Thread.Sleep(2000);
            Exception error = null;
            // BeginInvoke queues the handler on the window's thread and returns at once, so the
            // test thread is not held while it runs; a reflection failure arrives wrapped in
            // TargetInvocationException and is kept in error.
            starter.Window.BeginInvoke(new Action(() => { try { login.GetType().GetMethod("btnKullaniciDuzenle_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(login, new object[] { null, EventArgs.Empty }); } catch (Exception e) { error = e; } }));
            System.Threading.Thread.Sleep(3000);
            // Only an exception thrown within the 3-second pause above has reached error by now.
            Assert.Null(error);
            starter.Click(Popup<KullaniciGrid>(starter), "btnKullaniciEkle");
            return Popup<KullaniciEkleme>(starter);
        }

        [Fact]
        public void UserAddedInTheGridAppearsInTheLoginListAndLogsIn()
        {
            // Removes any leftover user of this name first, since saving an existing name gives
            // the add form's error message instead of success.
            Remove("kullanici_yeni");
            try
            {
                using (new StarterState(StarterState.Installed()))
                using (var starter = new StarterWindow())
                {
                    var login = starter.Page<KullaniciGiris>();
                    var form = OpenAddForm(starter, login);
                    starter.Type(form, "txtKullaniciAdi", "kullanici_yeni");
                    starter.Type(form, "pBoxSifre", "s1fre");
                    starter.Type(form, "pBoxSifreTekrar", "s1fre");
                    starter.Click(form, "btnKaydet");
                    Assert.Equal("Kullanıcı oluşturulmuştur.", starter.Answer());
                    // The add form closes once its message is answered; only then does the user close the grid.
                    starter.WaitFor(() => Application.OpenForms.Cast<Form>().Any(f => f.Visible && StarterWindow.Find(f, nameof(KullaniciEkleme)) != null) ? null : "closed", "the add form to close");
                    starter.Click(Popup<KullaniciGrid>(starter), "btnKapat");

                    // The pattern match is false both when the combo box is not found and when it
                    // is not a ComboBox, so the wait keeps polling until the item's display text
                    // equals the new name.
                    starter.WaitFor(() => StarterWindow.Find(login, "cBoxKullaniciAdi") is ComboBox box
                        && box.Items.Cast<object>().Any(i => box.GetItemText(i) == "kullanici_yeni") ? "listed" : null, "kullanici_yeni in the login list");
                    starter.Type(login, "cBoxKullaniciAdi", "kullanici_yeni");
                    starter.Type(login, "pBoxSifre", "s1fre");
                    starter.Click(login, "btnGiris");
                    // Logged in: the starter goes on to the licence check.
                    starter.Page<LisansKontrol>();
                }
            }
            finally { Remove("kullanici_yeni"); }
        }

        [Fact]
        public void EmptyOrDuplicateNameGetsTheFormsMessage()
        {
            using (var state = new StarterState(StarterState.Installed()))
            {
                // This user exists before the form opens, so the second save below meets a
                // duplicate name.
                state.AddUser("kullanici_var", "s1fre");
                using (var starter = new StarterWindow())
                {
                    var form = OpenAddForm(starter, starter.Page<KullaniciGiris>());
                    // The name field is left empty here, which gives the form's fill-in-all-fields
                    // message.
                    starter.Type(form, "pBoxSifre", "s1fre");
                    starter.Type(form, "pBoxSifreTekrar", "s1fre");
                    starter.Click(form, "btnKaydet");
                    Assert.Equal("Lütfen tüm alanları doldurunuz.", starter.Answer());

                    // The password fields keep their values, so only the duplicate name differs
                    // from a valid entry.
                    starter.Type(form, "txtKullaniciAdi", "kullanici_var");
                    starter.Click(form, "btnKaydet");
                    Assert.Equal("Kullanıcı eklemede hata oluştu.", starter.Answer());
                }
            }
        }

        [Fact]
        public void ChangePasswordPageAsksForThePasswordAndGoesOnWithoutUpdate()
        {
            using (var state = new StarterState(StarterState.Installed()))
            {
                state.AddUser("kullanici_eczaci", "s1fre");
                using (var starter = new StarterWindow())
                {
                    var login = starter.Page<KullaniciGiris>();
                    starter.Type(login, "cBoxKullaniciAdi", "kullanici_eczaci");
                    starter.Type(login, "pBoxSifre", "s1fre");
                    starter.Click(login, "btnGiris");
                    starter.Page<LisansKontrol>();

                    // Records which exit callback of the page fired; null means none has fired
                    // yet.
                    string exit = null;
                    ChangePasswordPage page = null;
                    // The page is built and placed in the window inside starter.Run, with each
                    // exit callback writing its own name into exit.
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
                    // The password box is still empty at this point, so saving asks for a
                    // password.
                    starter.Click(page, "btnKaydet");
                    Assert.Equal("Lütfen şifre giriniz.", starter.Answer());

                    // The portal stand-in refuses every password: the page says so and saves nothing.
                    starter.Type(page, "txtPassword", "yeni123");
                    starter.Click(page, "btnKaydet");
                    // Any non-empty message is accepted; exit still being null shows that no exit
                    // callback ran on the refused password.
                    Assert.False(string.IsNullOrEmpty(starter.Answer()));
                    Assert.Null(exit);

                    starter.Click(page, "btnSkip");
                    // Answers the skip confirmation with its Devam Et button.
                    starter.Answer("Devam Et");
                    // The wait ends as soon as exit holds a callback name, since the lambda
                    // returns it directly.
                    starter.WaitFor(() => exit, "the page to go on");
                    Assert.Equal("OnExitWithoutUpdate", exit);
                }
            }
        }
    }
}
