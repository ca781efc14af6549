using System;
using System.Net.Sockets;
using System.Threading;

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
