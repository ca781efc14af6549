/*
 * Drives the starter window from login through a passed licence check into its update page, then
 * checks what the update leaves behind: registry versions, database rows, files in the application
 * folder and the arguments the main application was started with. Each test prepares an UpdateRun
 * folder with scripts and runtime packages, seeds the installed state with version values, adds a
 * user and opens the window. The using blocks are nested so that the window has closed before
 * RegHelper is read, and the state is still open while it is read.
 */
using RALSAREL.Common.Helpers;
using RALSAREL.Presentation.Starter.Pages.Giris;
using RALSAREL.Presentation.Starter.Pages.Guncelleme.UserControls;
using RALSAREL.Tests.Starter;
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace RALSAREL.Tests.Updaters
{
    /// <summary>
    /// The starter's update page as the main window runs it after a passed licence check, which the refusing licence
    /// stand-in never gives: the tests begin behind the check, against the update server stand-in and the test database.
    /// </summary>
    [Collection("Starter")]
    public class UpdaterTests
    {
        [Fact]
        public void UpdatesAreAppliedAndTheMainApplicationIsStartedAsUpdated()
        {
            // The first eight hex digits of a fresh GUID give each run its own table name, so two
            // runs never share a table.
            string table = "test_guncelleme_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (var run = new UpdateRun())
            using (var mainApp = new MainApp())
            {
                // The trailing separator matters because later paths are built by plain
                // concatenation (appPath + file name). The started-folder assertion trims it from
                // both sides, so either form matches.
                string appPath = Path.Combine(run.Folder, "app") + Path.DirectorySeparatorChar;
                Directory.CreateDirectory(appPath);
                File.WriteAllText(appPath + "RuntimeBilgisi.txt", "3.1.0.0");
                run.Script("schema", "3.1.0.1", $"create table {table} (id serial primary key, deger text);");
                run.Script("data", "3.1.0.2", $"insert into {table} (deger) values ('güncellendi');");
                run.RuntimePackage("3.1.0.3", "RuntimeBilgisi.txt", "3.1.0.3");
                try
                {
                    using (var state = new StarterState(StarterState.Installed("AppExe", mainApp.Exe, "AppPath", appPath,
                        "SchemaVersion", "3.1.0.0", "DBVersion", "3.1.0.1", "RuntimeVersion", "3.1.0.0")))
                    {
                        state.AddUser("guncelleme_eczaci", "s1fre");
                        using (var starter = new StarterWindow())
                        {
                            starter.Page<KullaniciGiris>();
                            // From here the window runs the update page by itself; the test only
                            // waits for the main application to be started.
                            UpdateRun.PassedLicenceCheck(starter, "guncelleme_eczaci", "s1fre");

                            // After the runtime update the window hands over (OnApplicationUpdateComplete) and closes.
                            var started = mainApp.Started();
                            Assert.Equal(appPath.TrimEnd(Path.DirectorySeparatorChar), started[0].TrimEnd(Path.DirectorySeparatorChar));
                            // The second start value is a pipe-joined string: the user name and
                            // password come first and the fourth field is the update flag. The
                            // third field is not checked.
                            var arguments = started[1].Split('|');
                            Assert.Equal(new[] { "guncelleme_eczaci", "s1fre" }, arguments.Take(2));
                            Assert.Equal("CS_APP_UPDATED", arguments[3]);
                            // The registry checks below run only after the window has closed.
                            starter.WaitForClose();
                        }
                        Assert.Equal("3.1.0.1", RegHelper.SchemaVersion);
                        Assert.Equal("3.1.0.2", RegHelper.DBVersion);
                        Assert.Equal("3.1.0.3", RegHelper.RuntimeVersion);
                    }
                    // string_agg over every row yields exactly 'güncellendi' only if the data
                    // script inserted one row into the table the schema script made. Two inserts
                    // would give 'güncellendi,güncellendi'.
                    Assert.Equal("güncellendi", UpdateRun.Scalar($"select string_agg(deger, ',') from {table}"));
                    Assert.Equal("3.1.0.3", File.ReadAllText(appPath + "RuntimeBilgisi.txt"));
                    // No file named after the package version with the .upd extension may remain
                    // in the application folder.
                    Assert.False(File.Exists(appPath + "3.1.0.3.upd"));
                }
                finally
                {
                    // The table is dropped even when an assertion fails, and "if exists" covers a
                    // run in which the schema script never created it.
                    UpdateRun.Scalar($"drop table if exists {table}");
                }
            }
        }

        [Fact]
        public void ARuntimePackageWithAFolderEntryIsAppliedAndItsVersionRecorded()
        {
            using (var run = new UpdateRun())
            using (var mainApp = new MainApp())
            {
                string appPath = Path.Combine(run.Folder, "app") + Path.DirectorySeparatorChar;
                Directory.CreateDirectory(appPath);
                // The package holds a file under Eklentiler plus a separate Eklentiler/ folder
                // entry. Only the empty app folder exists beforehand, so the file check at the end
                // needs the update to create the subfolder.
                run.RuntimePackage("3.1.0.3", "Eklentiler/RuntimeBilgisi.txt", "3.1.0.3", "Eklentiler/");
                using (var state = new StarterState(StarterState.Installed("AppExe", mainApp.Exe, "AppPath", appPath, "RuntimeVersion", "3.1.0.0")))
                {
                    state.AddUser("guncelleme_eczaci", "s1fre");
                    using (var starter = new StarterWindow())
                    {
                        starter.Page<KullaniciGiris>();
                        UpdateRun.PassedLicenceCheck(starter, "guncelleme_eczaci", "s1fre");
                        // Index 3 of the pipe-split second start value is the update flag, as in
                        // the first test.
                        Assert.Equal("CS_APP_UPDATED", mainApp.Started()[1].Split('|')[3]);
                        starter.WaitForClose();
                    }
                    Assert.Equal("3.1.0.3", RegHelper.RuntimeVersion);
                }
                Assert.Equal("3.1.0.3", File.ReadAllText(Path.Combine(appPath, "Eklentiler", "RuntimeBilgisi.txt")));
            }
        }

        [Fact]
        public void WithTheUpdateServerDownThePageShowsItsFailureScreenAndGoesBackToTheLogin()
        {
            // Nothing answers at the tests' UpdateServiceUrl.
            using (var state = new StarterState(StarterState.Installed("SchemaVersion", "3.1.0.0")))
            {
                state.AddUser("guncelleme_eczaci", "s1fre");
                using (var starter = new StarterWindow())
                {
                    starter.Page<KullaniciGiris>();
                    UpdateRun.PassedLicenceCheck(starter, "guncelleme_eczaci", "s1fre");

                    // The page the licence check led to is fetched so that its controls can be
                    // searched. WaitFor is given a lookup that stays null until a
                    // RuntimeUpdateErrorScreen is among them.
                    var page = starter.Page<GuncellemeSayfasi>();
                    var failure = starter.WaitFor(() => page.Controls.OfType<RuntimeUpdateErrorScreen>().FirstOrDefault(), "the failure screen");
                    // btnGoToHome on the failure screen sends the window back to the login page,
                    // which the next line waits for.
                    starter.Click(failure, "btnGoToHome");
                    starter.Page<KullaniciGiris>();
                    // The schema version keeps its seeded value because no script could be
                    // fetched.
                    Assert.Equal("3.1.0.0", RegHelper.SchemaVersion);
                }
            }
        }
    }
}
