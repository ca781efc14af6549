using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using Npgsql;
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.Authentication;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.StaticData;
using RALSAREL.Common.StaticData.Ayarlar;
using RALSAREL.Common.TransactionHelper.BaseHelpers;
using Xunit;

// The data layer's connection string, the registry and the configuration are process-wide:
// the test classes run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

namespace RALSAREL.Tests
{
    /// <summary>
    /// The CI database (PGHOST, PGPORT, PGUSER, PGPASSWORD, PGDATABASE) and the local stand-in servers.
    /// </summary>
    public static class TestSupport
    {
        /// <summary>
        /// Under Mono the first HttpUtility call (the Medula and bill clients make them) looks up its encoder in
        /// the web configuration and so puts Mono's web configuration system in place of the program's: every
        /// later App.config read of the test process comes back empty. An encoder set first keeps App.config.
        /// </summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void KeepAppConfig()
        {
            System.Web.Util.HttpEncoder.Current = new System.Web.Util.HttpEncoder();
        }

        static string Env(string name, string fallback) => Environment.GetEnvironmentVariable(name) ?? fallback;

        public static string Host => Env("PGHOST", "127.0.0.1");
        public static string Port => Env("PGPORT", "5432");
        public static string User => Env("PGUSER", "postgres");
        public static string Password => Env("PGPASSWORD", "postgres");
        public static string Database => Env("PGDATABASE", "ralsarel");

        /// <summary>
        /// Points the data layer at the CI database, in the connection string form the programs build.
        /// </summary>
        public static void ConnectDatabase()
        {
            RALSAREL.Data.DependencyController.Build.SetConnectionString(string.Format(
                "Password={2};Persist Security Info=True;User ID={1};database={3};server={0};port={4};charSet=UTF8;Connection Timeout=600;Default Command Timeout=0;",
                Host, User, Password, Database, Port));
        }

        /// <summary>The CI database in Npgsql's form, for the tests' own SQL.</summary>
        public static string ConnectionString => $"Host={Host};Port={Port};Username={User};Password={Password};Database={Database}";

        /// <summary>
        /// Runs SQL with @p0, @p1, ... (a null value is SQL NULL) and gives the first column of the first row;
        /// no row and SQL NULL both give null.
        /// </summary>
        public static object Scalar(string sql, params object[] values)
        {
            using (var connection = new NpgsqlConnection(ConnectionString))
            {
                connection.Open();
                using (var command = Command(connection, sql, values))
                {
                    var value = command.ExecuteScalar();
                    return value is DBNull ? null : value;
                }
            }
        }

        /// <summary>Scalar converted with Convert.ChangeType: for a value type, no row or SQL NULL throws.</summary>
        public static T Scalar<T>(string sql, params object[] values) => (T)Convert.ChangeType(Scalar(sql, values), typeof(T));

        /// <summary>Scalar as an int: no row or SQL NULL gives 0.</summary>
        public static int Int(string sql, params object[] values) => Convert.ToInt32(Scalar(sql, values));

        /// <summary>Scalar as a decimal: no row or SQL NULL gives 0.</summary>
        public static decimal Dec(string sql, params object[] values) => Convert.ToDecimal(Scalar(sql, values));

        /// <summary>Runs SQL (any number of statements) with @p0, @p1, ... for its effect.</summary>
        public static void Execute(string sql, params object[] values)
        {
            using (var connection = new NpgsqlConnection(ConnectionString))
            {
                connection.Open();
                using (var command = Command(connection, sql, values))
                    command.ExecuteNonQuery();
            }
        }

        static NpgsqlCommand Command(NpgsqlConnection connection, string sql, object[] values)
        {
            var command = new NpgsqlCommand(sql, connection);
            for (int i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("p" + i, values[i] ?? DBNull.Value);
            return command;
        }

        /// <summary>Runs a transaction as the main application does (permission pre-check first).</summary>
        public static T Run<T, TTransaction>(BaseBusinessRequest request) where T : BaseBusinessResponse where TTransaction : BaseBusinessTransaction
        {
            var response = TransactionHelper.Execute<TTransaction>(request);
            Assert.True(response is T, $"{typeof(TTransaction).Name}: {response.ErrorMessageText}");
            return (T)response;
        }

        private static int _uniqueCount;
        private static int _uniqueNumber = Environment.TickCount & 0xFFFFF;
        private static int _prefixCount;

        /// <summary>
        /// Unique per test run and call (time of day to the millisecond, then a count of at least three digits), for
        /// barcodes, serials, numbers and names. A whole run makes about 400 calls; the count stays three digits
        /// below 1000, which the fixed-length values cut from it (UsersSettingsSupport's tckn) rely on.
        /// </summary>
        public static string Unique() => DateTime.Now.ToString("HHmmssfff") + Interlocked.Increment(ref _uniqueCount).ToString("D3");

        /// <summary>A number no other call of this test run gives.</summary>
        public static int UniqueNumber() => Interlocked.Increment(ref _uniqueNumber);

        /// <summary>The prefix, the time of day to the millisecond and a count: unique per test run and call.</summary>
        public static string Unique(string prefix) => prefix + DateTime.Now.ToString("HHmmssfff") + Interlocked.Increment(ref _prefixCount);

        /// <summary>Saves pharmacy settings (EczaneAyarlari.Kaydet) given as key, value, key, value, ...</summary>
        public static void SaveSettings(params string[] keyValues)
        {
            var settings = new List<ralsarel_sys_settings_keyvalue>();
            for (int i = 0; i < keyValues.Length; i += 2)
                settings.Add(new ralsarel_sys_settings_keyvalue { key = keyValues[i], value = keyValues[i + 1] });
            EczaneAyarlari.Kaydet(settings);
        }

        /// <summary>The product card's stock.</summary>
        public static int Stock(int urunId) => Int("select stok_miktari from ralsarel_tbl_mustahzar_temel where urun_id = @p0", urunId);

        /// <summary>The product card's barcode.</summary>
        public static string Barcode(int urunId) => (string)Scalar("select urun_barkod from ralsarel_tbl_mustahzar_temel where urun_id = @p0", urunId);

        /// <summary>
        /// A QR code of the product stored with the expiry, active, in stock at the pharmacy (place 1) or, not in
        /// stock, out of it (place 2); its trade number is the product's barcode.
        /// </summary>
        public static ralsarel_tbl_qr_kod InsertQr(int urunId, DateTime miad, bool stokta = true)
        {
            var qr = new ralsarel_tbl_qr_kod
            {
                global_ticaret_numarasi = "0" + Barcode(urunId),
                seri_numarasi = "SN" + Unique(),
                parti_numarasi = "P1",
                miad = miad,
                urun_id = urunId,
                stokta_mi = stokta,
                bulundugu_yer = stokta ? 1 : 2,
                aktif = true
            };
            qr.qr_code_id = Int("insert into ralsarel_tbl_qr_kod (global_ticaret_numarasi, seri_numarasi, parti_numarasi, miad, urun_id, stokta_mi, bulundugu_yer, aktif) " +
                                "values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, true) returning qr_code_id",
                                qr.global_ticaret_numarasi, qr.seri_numarasi, qr.parti_numarasi, qr.miad, urunId, stokta, qr.bulundugu_yer);
            return qr;
        }

        /// <summary>
        /// Leaves the user only the given page function (UserAuthentication.PageFunctionList) until disposed,
        /// then puts the previous list back.
        /// </summary>
        public static IDisposable OnlyPermission(AuthenticationFunction function)
        {
            var previous = UserAuthentication.PageFunctionList;
            UserAuthentication.PageFunctionList = new List<AuthenticationFunction> { function };
            return new Restore(() => UserAuthentication.PageFunctionList = previous);
        }

        private sealed class Restore : IDisposable
        {
            private readonly Action _undo;
            public Restore(Action undo) => _undo = undo;
            public void Dispose() => _undo();
        }

        public static int FreePort()
        {
            var listener = new TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Runs a stand-in server's Main on a background thread and waits until its port answers.
        /// </summary>
        public static void StartServer(Func<string[], int> main, int port, params string[] args)
        {
            new Thread(() => main(args)) { IsBackground = true }.Start();
            WaitForPort(port);
        }

        public static void WaitForPort(int port)
        {
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.0.1", port)) return; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            throw new TimeoutException("stand-in server did not start on " + port);
        }
    }
}
