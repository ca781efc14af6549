/*
 * Loads every .sql file from the repository's database folder into a freshly created PostgreSQL
 * database twice, showing the scripts can run again on a database that already holds their
 * objects. It then checks the number of tables. The database is created and dropped over a
 * separate connection to the postgres database.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Npgsql;
using Xunit;

namespace RALSAREL.Tests.Database
{
    /// <summary>
    /// database/*.sql, loaded in name order on an empty database and then once more on the same database
    /// (create.sh reruns the files on an existing database), runs without errors.
    /// </summary>
    public class SchemaLoadTests
    {
        /// <summary>
        /// CallerFilePath fills in this source file's path at compile time, so the database folder
        /// is found relative to the source tree rather than the test output folder.
        /// </summary>
        private static string ThisFile([CallerFilePath] string path = null) => path;

        [Fact]
        public void DatabaseFilesLoadTwiceOnAnEmptyDatabase()
        {
            string dir = Path.Combine(Path.GetDirectoryName(ThisFile()), "..", "..", "..", "database");
            // Ordinal ordering keeps the file order the same under any current culture.
            var files = Directory.GetFiles(dir, "*.sql").OrderBy(f => f, StringComparer.Ordinal).ToList();
            // Eight hex characters of a new Guid give each run its own database name.
            string name = "ralsarel_schema_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string server = $"Host={TestSupport.Host};Port={TestSupport.Port};Username={TestSupport.User};Password={TestSupport.Password};";

            using (var admin = new NpgsqlConnection(server + "Database=postgres"))
            {
                admin.Open();
                new NpgsqlCommand("create database " + name, admin).ExecuteNonQuery();
                try
                {
                    // Pooling is off so that disposing really closes the session instead of
                    // returning it to a pool.
                    using (var db = new NpgsqlConnection(server + "Database=" + name + ";Pooling=false"))
                    {
                        db.Open();
                        for (int pass = 1; pass <= 2; pass++)
                        {
                            foreach (var file in files)
                            {
                                new NpgsqlCommand(File.ReadAllText(file), db).ExecuteNonQuery();
                            }
                        }
                        var tables = Convert.ToInt32(new NpgsqlCommand("select count(*) from pg_tables where schemaname = 'public'", db).ExecuteScalar());
                        // At least 240 tables must exist in the public schema after both passes.
                        Assert.True(tables >= 240, tables + " tables");
                    }
                }
                finally
                {
                    // Runs whether or not loading failed, and with (force) ends any session still
                    // open on the database.
                    new NpgsqlCommand("drop database " + name + " with (force)", admin).ExecuteNonQuery();
                }
            }
        }
    }
}
