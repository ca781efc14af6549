using RALSAREL.Common.Helpers;
using RALSAREL.Entegration.UpdateServiceEntegration.UpdateService;
using RALSAREL.Presentation.Starter.Pages.Guncelleme.UserControls;
using RALSAREL.Presentation.Starter.Updaters;
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace RALSAREL.Tests.Updaters
{
    /// <summary>The starter's updaters against the update server stand-in (stubs/UpdateServer) and the CI database.</summary>
    public class UpdaterTests
    {
        [Fact]
        public void TheSchemaUpdateIsAppliedToTheDatabase()
        {
            string table = "w016_guncelleme_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (var run = new UpdateRun())
            {
                run.Script("schema", "3.1.0.1", $"create table {table} (id serial primary key, aciklama text);");
                RegHelper.SchemaVersion = "3.1.0.0";
                var updates = run.List<DatabaseUpdateUrlList>("schema", RegHelper.SchemaVersion);

                Assert.True(UpdateRun.OnPage(() => new UpdaterTestPage(), (page, finish) =>
                {
                    DBSchemaUpdater.OnDbSchemaUpdateComplete = (s, e) => finish();
                    DBSchemaUpdater.ProcessDbScemaUpdates(updates, page);
                }));

                Assert.Equal("3.1.0.1", RegHelper.SchemaVersion);
                Assert.Equal(1L, UpdateRun.Scalar($"select count(*) from information_schema.tables where table_name = '{table}'"));
                UpdateRun.Scalar($"drop table {table}");
            }
        }

        [Fact]
        public void TheDataUpdateIsAppliedToTheDatabase()
        {
            string table = "w016_veri_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            UpdateRun.Scalar($"create table {table} (deger text)");
            using (var run = new UpdateRun())
            {
                run.Script("data", "3.1.0.2", $"insert into {table} (deger) values ('güncellendi');");
                RegHelper.DBVersion = "3.1.0.1";
                var updates = run.List<DatabaseUpdateUrlList>("data", RegHelper.DBVersion);

                Assert.True(UpdateRun.OnPage(() => new UpdaterTestPage(), (page, finish) =>
                {
                    DBDataUpdater.OnDbDataUpdateComplete = (s, e) => finish();
                    DBDataUpdater.ProcessDbUpdates(updates, page);
                }));

                Assert.Equal("3.1.0.2", RegHelper.DBVersion);
                Assert.Equal("güncellendi", UpdateRun.Scalar($"select string_agg(deger, ',') from {table}"));
            }
            UpdateRun.Scalar($"drop table {table}");
        }

        [Fact]
        public void TheRuntimeFileIsReplaced()
        {
            using (var run = new UpdateRun())
            {
                string appPath = Path.Combine(run.Folder, "app") + Path.DirectorySeparatorChar;
                Directory.CreateDirectory(appPath);
                File.WriteAllText(appPath + "RuntimeBilgisi.txt", "3.1.0.0");
                RegHelper.AppPath = appPath;
                RegHelper.RuntimeVersion = "3.1.0.0";
                run.RuntimePackage("3.1.0.3", "RuntimeBilgisi.txt", "3.1.0.3");
                var update = run.List<RuntimeUpdateUrls>("runtime", RegHelper.RuntimeVersion);

                Assert.True(UpdateRun.OnPage(() => new UpdaterTestPage(), (page, finish) =>
                {
                    RuntimeUpdater.OnRtUpdateComplete = (s, e) => finish();
                    RuntimeUpdater.ProcessRuntimeUpdates(update, page);
                }));

                Assert.Equal("3.1.0.3", RegHelper.RuntimeVersion);
                Assert.Equal("3.1.0.3", File.ReadAllText(appPath + "RuntimeBilgisi.txt"));
                Assert.False(File.Exists(appPath + "3.1.0.3.upd"));
            }
        }

        [Fact]
        public void WithTheServerDownThePageShowsItsFailureScreen()
        {
            // The page asks the address of appSettings UpdateServiceUrl (the tests' App.config), where nothing listens.
            Assert.False(string.IsNullOrEmpty(UpdateServiceClient.BaseUrl), "appSettings UpdateServiceUrl is missing from the tests' App.config");
            bool completed = false, wentBackToLogin = false;
            Func<GuncellemeSayfasi> newPage = () =>
            {
                var page = new GuncellemeSayfasi(null);
                page.OnUpdateComplete += (s, e) => completed = true;
                page.OnUpdateWait += (s, e) => wentBackToLogin = true;
                return page;
            };
            Assert.True(UpdateRun.OnPage(newPage, (page, finish) =>
            {
                for (int i = 0; i < 250 && !completed; i++)
                {
                    var errorScreen = (RuntimeUpdateErrorScreen)page.Invoke(new Func<RuntimeUpdateErrorScreen>(() => page.Controls.OfType<RuntimeUpdateErrorScreen>().FirstOrDefault()));
                    if (errorScreen != null)
                    {
                        page.Invoke(new Action(() => errorScreen.Controls.OfType<Button>().Single().PerformClick()));
                        break;
                    }
                    Thread.Sleep(200);
                }
                finish();
            }));

            Assert.True(wentBackToLogin);
            Assert.False(completed);
        }
    }
}
