using Microsoft.Win32;
using Newtonsoft.Json;
using Npgsql;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.Encryption;
using RALSAREL.Presentation.Starter.Pages.Guncelleme.UserControls;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace RALSAREL.Tests.Updaters
{
    /// <summary>
    /// An update folder served by the update server stand-in (stubs/UpdateServer) on a free port,
    /// the update page the updaters report to, and the registry values they change (put back on Dispose).
    /// </summary>
    public sealed class UpdateRun : IDisposable
    {
        private static readonly string[] RegValues = { "SchemaVersion", "DBVersion", "RuntimeVersion", "AppPath" };
        private readonly Dictionary<string, object> _savedValues = new Dictionary<string, object>();

        public string Folder { get; } = Path.Combine(Path.GetTempPath(), "w016_updates_" + Guid.NewGuid().ToString("N"));
        public string BaseUrl { get; }

        public UpdateRun()
        {
            foreach (var name in RegValues)
                _savedValues[name] = Registry.GetValue(RegHelper.APP_REG_KEY_PATH, name, null);
            Directory.CreateDirectory(Folder);
            int port = TestSupport.FreePort();
            TestSupport.StartServer(UpdateServer.Program.Main, port, port.ToString(), Folder);
            BaseUrl = "http://127.0.0.1:" + port + "/update/";
            TestSupport.ConnectDatabase();
        }

        /// <summary>Puts an update script in the folder, encrypted with the project's EncryptBuilder as the server hands it out.</summary>
        public void Script(string kind, string version, string sql)
        {
            Directory.CreateDirectory(Path.Combine(Folder, kind));
            File.WriteAllText(Path.Combine(Folder, kind, version + ".upd"), EncryptBuilder.EncryptText(sql), Encoding.ASCII);
        }

        public void RuntimePackage(string version, string fileName, string content)
        {
            Directory.CreateDirectory(Path.Combine(Folder, "runtime"));
            using (var zip = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(File.Create(Path.Combine(Folder, "runtime", version + ".zip"))))
            {
                zip.PutNextEntry(new ICSharpCode.SharpZipLib.Zip.ZipEntry(fileName));
                var bytes = Encoding.UTF8.GetBytes(content);
                zip.Write(bytes, 0, bytes.Length);
            }
        }

        /// <summary>What the server lists for KIND (schema, data, runtime) newer than VERSION.</summary>
        public T List<T>(string kind, string version)
        {
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
                return JsonConvert.DeserializeObject<T>(client.DownloadString(BaseUrl + kind + "?version=" + version));
        }

        private static Control _uiThread;

        /// <summary>
        /// Shows PAGE in a window on the tests' UI thread (one for all tests, as Mono's WinForms wants),
        /// then calls START off that thread, as the page itself starts the updaters, with the callback
        /// that ends the run; true when the callback came within a minute.
        /// </summary>
        public static bool OnPage(Func<GuncellemeSayfasi> page, Action<GuncellemeSayfasi, Action> start)
        {
            var done = new ManualResetEventSlim();
            Exception error = null;
            UiThread().BeginInvoke(new Action(() =>
            {
                var form = new Form { Width = 800, Height = 400 };
                var control = page();
                control.Dock = DockStyle.Fill;
                form.Controls.Add(control);
                form.Show();
                Action finish = () => { done.Set(); form.BeginInvoke(new Action(form.Close)); };
                Task.Run(() =>
                {
                    try { start(control, finish); }
                    catch (Exception ex) { error = ex; finish(); }
                });
            }));
            bool finished = done.Wait(TimeSpan.FromMinutes(1));
            if (error != null)
                throw error;
            return finished;
        }

        private static Control UiThread()
        {
            lock (RegValues)
            {
                if (_uiThread != null)
                    return _uiThread;
                var ready = new ManualResetEventSlim();
                var thread = new Thread(() =>
                {
                    var control = new Control();
                    control.CreateControl();
                    _uiThread = control;
                    ready.Set();
                    Application.Run();
                }) { IsBackground = true };
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                ready.Wait();
                return _uiThread;
            }
        }

        public static object Scalar(string sql)
        {
            using (var connection = new NpgsqlConnection($"Host={TestSupport.Host};Port={TestSupport.Port};Username={TestSupport.User};Password={TestSupport.Password};Database={TestSupport.Database}"))
            {
                connection.Open();
                using (var command = new NpgsqlCommand(sql, connection))
                    return command.ExecuteScalar();
            }
        }

        public void Dispose()
        {
            foreach (var value in _savedValues)
            {
                if (value.Value == null)
                    Registry.CurrentUser.OpenSubKey(RegHelper.APP_REG_KEY_PATH.Substring("HKEY_CURRENT_USER\\".Length), true)?.DeleteValue(value.Key, false);
                else
                    Registry.SetValue(RegHelper.APP_REG_KEY_PATH, value.Key, value.Value);
            }
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }

    /// <summary>The update page without its own start: the updaters are driven by the tests.</summary>
    public class UpdaterTestPage : GuncellemeSayfasi
    {
        public UpdaterTestPage() : base(null)
        {
            RunDefaultValuesSetter = false;
        }
    }
}
