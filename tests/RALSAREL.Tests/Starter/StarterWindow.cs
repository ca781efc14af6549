using Microsoft.Win32;
using Npgsql;
using RALSAREL.Common.Helpers;
using RALSAREL.Presentation.Starter;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace RALSAREL.Tests.Starter
{
    /// <summary>
    /// The starter's tests share the process-wide registry key, the open forms and the starter's static
    /// state: they run one at a time and after the other collections.
    /// </summary>
    [CollectionDefinition("Starter", DisableParallelization = true)]
    public class StarterCollection : ICollectionFixture<StarterFixture> { }

    /// <summary>
    /// The licence server stand-in (stubs/LicenceServer, refuses every licence call) on the port that the
    /// tests' App.config names for the internet check and the RX portal (InternetCheckUrl, RxPortalApiLinki).
    /// </summary>
    public class StarterFixture
    {
        public const int LicencePort = 8096;
        private System.Diagnostics.Process server;

        public StarterFixture()
        {
            Assert.True(System.Configuration.ConfigurationManager.ConnectionStrings["Main"] != null && System.Configuration.ConfigurationManager.AppSettings["InternetCheckUrl"] != null,
                "the tests' App.config is not read: " + AppDomain.CurrentDomain.SetupInformation.ConfigurationFile + " keys " + string.Join(",", System.Configuration.ConfigurationManager.AppSettings.AllKeys));
            // As Program.Main sets it before it opens the main window.
            System.Net.ServicePointManager.DefaultConnectionLimit = 9999;
            AppDomain.CurrentDomain.ProcessExit += (sender, args) => StopLicenceServer();
            AppDomain.CurrentDomain.DomainUnload += (sender, args) => StopLicenceServer();
            StartLicenceServer();
        }

        /// <summary>
        /// The stand-in runs as a process of its own, as it does beside the program: in this process it would
        /// answer from the thread pool that the window thread's waits hold.
        /// </summary>
        public void StartLicenceServer()
        {
            server = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("mono",
                "\"" + System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LicenceServerStub.exe") + "\" " + LicencePort) { UseShellExecute = false });
            TestSupport.WaitForPort(LicencePort);
        }

        /// <summary>The RX portal can't be reached until StartLicenceServer.</summary>
        public void StopLicenceServer()
        {
            try { server.Kill(); server.WaitForExit(10000); } catch (Exception) { }
        }
    }

    /// <summary>
    /// The installation's registry values (RegHelper.APP_REG_KEY_PATH) as a test needs them; all values of the key
    /// are put back on Dispose. Also the test's own users in ralsarel_tbl_kullanicilar, removed on Dispose.
    /// </summary>
    public sealed class StarterState : IDisposable
    {
        private const string SubKey = @"Software\RALSAREL\Eczane Yonetim Sistemi";
        private readonly Dictionary<string, object> saved = new Dictionary<string, object>();
        private readonly List<string> users = new List<string>();

        public static string ConnectionString => string.Format("Host={0};Port={1};Username={2};Password={3};Database={4}",
            TestSupport.Host, TestSupport.Port, TestSupport.User, TestSupport.Password, TestSupport.Database);

        /// <summary>Starts from an empty key, then writes the given NAME, VALUE pairs.</summary>
        public StarterState(params string[] values)
        {
            using (var key = Registry.CurrentUser.CreateSubKey(SubKey))
            {
                foreach (var name in key.GetValueNames())
                {
                    saved[name] = key.GetValue(name);
                    key.DeleteValue(name);
                }
            }
            for (int i = 0; i + 1 < values.Length; i += 2)
                RegHelper.SetValue(values[i], values[i + 1]);
        }

        /// <summary>The registry values of an installation whose database settings were saved before.</summary>
        public static string[] Installed(params string[] more) => new[] { "IsTerminal", "true", "DBServer", TestSupport.Host,
            "DBPort", TestSupport.Port, "DBName", TestSupport.Database, "DBUser", TestSupport.User, "DBpassword", TestSupport.Password }
            .Concat(more).ToArray();

        public void AddUser(string name, string password)
        {
            users.Add(name);
            Execute("delete from ralsarel_tbl_kullanicilar where kullanici_adi = @n; insert into ralsarel_tbl_kullanicilar (kullanici_adi, kullanici_sifre) values (@n, @p)", name, password);
        }

        private static void Execute(string sql, string name, string password)
        {
            using (var connection = new NpgsqlConnection(ConnectionString))
            {
                connection.Open();
                using (var command = new NpgsqlCommand(sql, connection))
                {
                    command.Parameters.AddWithValue("n", name);
                    command.Parameters.AddWithValue("p", password ?? "");
                    command.ExecuteNonQuery();
                }
            }
        }

        public void Dispose()
        {
            foreach (var user in users)
                Execute("delete from ralsarel_tbl_kullanicilar where kullanici_adi = @n", user, null);
            using (var key = Registry.CurrentUser.CreateSubKey(SubKey))
            {
                foreach (var name in key.GetValueNames())
                    key.DeleteValue(name);
                foreach (var value in saved)
                    key.SetValue(value.Key, value.Value);
            }
            // What Program sets from its arguments stays in static fields.
            Presentation.Starter.Object.StarterStaticData.AutoLogin = false;
            Presentation.Starter.Object.StarterStaticData.IsInited = false;
            Presentation.Starter.Object.StarterStaticData.UserName = null;
            Presentation.Starter.Object.StarterStaticData.UserPassword = null;
            Presentation.Starter.Object.DataSession.ApplicationUpdated = false;
        }
    }

    /// <summary>
    /// The main application stand-in (stubs/MainApp) as the installation's AppExe: it records where and with which
    /// arguments it was started (MAINAPP_STUB_OUT).
    /// </summary>
    public sealed class MainApp : IDisposable
    {
        public string Exe { get; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MainAppStub.exe");
        private readonly string output = Path.Combine(Path.GetTempPath(), "ralsarel_mainapp_" + Guid.NewGuid().ToString("N") + ".txt");

        public MainApp()
        {
            Environment.SetEnvironmentVariable("MAINAPP_STUB_OUT", output);
        }

        /// <summary>The working directory and the arguments of its first start, waited for at most 60 seconds.</summary>
        public string[] Started()
        {
            for (int i = 0; i < 600 && !File.Exists(output); i++) Thread.Sleep(100);
            Assert.True(File.Exists(output), "the main application stand-in was not started");
            var line = File.ReadAllLines(output)[0].Split('\t');
            return new[] { line[1], line[2] };
        }

        public void Dispose() => File.Delete(output);
    }

    /// <summary>
    /// The starter's main window run on an STA thread of its own, as Program runs it, so that the test thread can
    /// act as the user: find the page and controls shown, type, click, and read and answer the modal dialogs
    /// (RalsarelAlert, the multiline message form, RalsarelConfirmPrompt), which run their own message loop.
    /// </summary>
    public sealed class StarterWindow : IDisposable
    {
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(30);
        private readonly Thread thread;
        private Exception failure;
        public RalsarelMainWindow Window { get; private set; }

        /// <summary>Opens the main window; with args, through Program.Main as the starter is started.</summary>
        public StarterWindow(params string[] args)
        {
            var created = new ManualResetEventSlim();
            thread = new Thread(() =>
            {
                try
                {
                    if (args.Length > 0)
                    {
                        var main = typeof(RalsarelMainWindow).Assembly.GetType("RALSAREL.Presentation.Starter.Program")
                            .GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
                        Application.Idle += Found;
                        main.Invoke(null, new object[] { args });
                    }
                    else
                    {
                        Window = new RalsarelMainWindow();
                        created.Set();
                        Application.Run(Window);
                    }
                }
                catch (Exception e) { failure = e; }
                finally { created.Set(); }
            });
            void Found(object sender, EventArgs e)
            {
                Window = Application.OpenForms.OfType<RalsarelMainWindow>().FirstOrDefault();
                if (Window == null) return;
                Application.Idle -= Found;
                created.Set();
            }
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            Assert.True(created.Wait(Timeout), "the main window did not open");
            Assert.Null(failure);
        }

        /// <summary>Polls (on the window's thread) until probe gives a value, for at most 30 seconds.</summary>
        public T WaitFor<T>(Func<T> probe, string what) where T : class
        {
            var end = DateTime.Now + Timeout;
            while (DateTime.Now < end)
            {
                Assert.Null(failure);
                T value = null;
                if (Window.IsHandleCreated && !Window.IsDisposed)
                {
                    try { value = (T)Window.Invoke(probe); } catch (ObjectDisposedException) { } catch (InvalidOperationException) { }
                }
                if (value != null) return value;
                Thread.Sleep(100);
            }
            string seen = "";
            try
            {
                seen = (string)Window.Invoke(new Func<string>(() => string.Join("; ", Application.OpenForms.Cast<Form>().Select(f =>
                    f.Name + " '" + (Find(f, "ralsarelAlertMessage") ?? Find(f, "mtbMesaj"))?.Text + "' page " + Find(f, "pnlMain")?.Controls[0].Name))));
            }
            catch (Exception) { }
            throw new TimeoutException("waited in vain for " + what + "; open: " + seen);
        }

        /// <summary>The page (user control) in front on the main window's panel, once it is of type T.</summary>
        public T Page<T>() where T : Control => WaitFor(() =>
        {
            var panel = Find(Window, "pnlMain");
            return panel?.Controls.Count > 0 ? panel.Controls[0] as T : null;
        }, "page " + typeof(T).Name);

        /// <summary>Waits for the next modal dialog, returns its message and presses the button with that text (else its only button).</summary>
        public string Answer(string button = null)
        {
            Form dialog = null;
            string message = WaitFor(() =>
            {
                dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != Window && f.Visible && f.Modal);
                var text = dialog == null ? null : Find(dialog, "ralsarelAlertMessage") ?? Find(dialog, "mtbMesaj");
                return text?.Text;
            }, "a dialog");
            var press = WaitFor(() => Buttons(dialog).FirstOrDefault(b => button == null || b.Text == button), "button " + button);
            dialog.BeginInvoke(new Action(() => press.PerformClick()));
            return message;
        }

        /// <summary>Types a control's text (into the inner editor where the control has one).</summary>
        public void Type(Control page, string name, string text) => Window.Invoke(new Action(() =>
        {
            var control = Find(page, name);
            var property = control.GetType().GetProperty("TextAsycControl");
            if (property != null && property.CanWrite) property.SetValue(control, text);
            else control.Text = text;
        }));

        public void Check(Control page, string name, bool value) => Window.Invoke(new Action(() =>
        {
            var control = Find(page, name);
            if (control is RadioButton radio) radio.Checked = value; else ((CheckBox)control).Checked = value;
        }));

        /// <summary>Clicks without waiting: the click may open a modal dialog.</summary>
        public void Click(Control page, string name) =>
            Window.BeginInvoke(new Action(() => ((Button)Find(page, name)).PerformClick()));

        public void Run(Action action) => Window.Invoke(action);

        /// <summary>Waits until the starter has closed its window and left its message loop: its process then ends.</summary>
        public void WaitForClose() => Assert.True(thread.Join(Timeout), "the starter's window did not close");

        public static Control Find(Control parent, string name) =>
            parent.Controls.Find(name, true).FirstOrDefault();

        private static IEnumerable<Button> Buttons(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => (c is Button b && b.Visible ? new[] { b } : new Button[0]).Concat(Buttons(c)));

        public void Dispose()
        {
            try
            {
                // The dialogs are closed from the top one, each once the one above it has left its message loop:
                // Mono crashes when a window closes under a dialog that still runs.
                for (var top = TopDialog(); top != null; top = TopDialog())
                {
                    top.BeginInvoke(new Action(top.Close));
                    for (int i = 0; i < 100 && TopDialog() == top; i++) Thread.Sleep(100);
                    if (TopDialog() == top) break;
                }
                if (Window != null && Window.IsHandleCreated && !Window.IsDisposed)
                    Window.BeginInvoke(new Action(() =>
                    {
                        Window.Close();
                        Application.ExitThread();
                    }));
            }
            catch (Exception) { }
            thread.Join(TimeSpan.FromSeconds(10));
        }

        private Form TopDialog()
        {
            try
            {
                return Window != null && Window.IsHandleCreated && !Window.IsDisposed
                    ? (Form)Window.Invoke(new Func<Form>(() => Application.OpenForms.Cast<Form>().LastOrDefault(f => f != Window && f.Visible)))
                    : null;
            }
            catch (Exception) { return null; }
        }
    }
}
