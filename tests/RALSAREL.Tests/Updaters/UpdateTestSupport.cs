using Npgsql;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.Encryption;
using RALSAREL.Entegration.UpdateServiceEntegration.UpdateService;
using RALSAREL.Presentation.Starter;
using RALSAREL.Tests.Starter;
using System;
using System.IO;
using System.Reflection;
using System.Text;

namespace RALSAREL.Tests.Updaters
{
    /// <summary>
    /// An update folder served by the update server stand-in (stubs/UpdateServer) at the address of the tests'
    /// appSettings UpdateServiceUrl, where the starter's update page asks. The folder is removed on Dispose.
    /// </summary>
    public sealed class UpdateRun : IDisposable
    {
        public string Folder { get; } = Path.Combine(Path.GetTempPath(), "ralsarel_updates_" + Guid.NewGuid().ToString("N"));

        public UpdateRun()
        {
            Directory.CreateDirectory(Folder);
            int port = new Uri(UpdateServiceClient.BaseUrl).Port;
            TestSupport.StartServer(UpdateServer.Program.Main, port, port.ToString(), Folder);
        }

        /// <summary>Puts an update script in the folder, encrypted with the project's EncryptBuilder as the server hands it out.</summary>
        public void Script(string kind, string version, string sql)
        {
            Directory.CreateDirectory(Path.Combine(Folder, kind));
            File.WriteAllText(Path.Combine(Folder, kind, version + ".upd"), EncryptBuilder.EncryptText(sql), Encoding.ASCII);
        }

        /// <summary>Puts a runtime package in the folder: the given folder entries ("name/"), then the one file.</summary>
        public void RuntimePackage(string version, string fileName, string content, params string[] folders)
        {
            Directory.CreateDirectory(Path.Combine(Folder, "runtime"));
            using (var zip = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(File.Create(Path.Combine(Folder, "runtime", version + ".zip"))))
            {
                foreach (string folder in folders)
                    zip.PutNextEntry(new ICSharpCode.SharpZipLib.Zip.ZipEntry(folder));
                zip.PutNextEntry(new ICSharpCode.SharpZipLib.Zip.ZipEntry(fileName));
                var bytes = Encoding.UTF8.GetBytes(content);
                zip.Write(bytes, 0, bytes.Length);
            }
        }

        public static object Scalar(string sql)
        {
            using (var connection = new NpgsqlConnection(StarterState.ConnectionString))
            {
                connection.Open();
                using (var command = new NpgsqlCommand(sql, connection))
                    return command.ExecuteScalar();
            }
        }

        /// <summary>
        /// Where RalsarelMainWindow goes on after a passed licence check (CallUserCheckService): the user has logged in,
        /// as OnLoginCompleted records it, and the window opens its update page (GuncellemeSayfasiniAc).
        /// </summary>
        public static void PassedLicenceCheck(StarterWindow starter, string user, string password) => starter.Run(() =>
        {
            RegHelper.CurrentAppUser = user;
            RegHelper.CurrentAppUserPassword = password;
            typeof(RalsarelMainWindow).GetMethod("GuncellemeSayfasiniAc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(starter.Window, null);
        });

        public void Dispose()
        {
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }
}
