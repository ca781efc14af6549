/*
 * Scans the local IPv4 subnets for hosts that run the application's database and reports them
 * through callbacks. FindRalsarelServer runs FindRalsarelServerFunc on a delegate thread.
 * ServerFinderCallBack then raises OnProcessCompleted with the host list as sender, or
 * OnProcessFailed with an error message. For each IPv4 address of this machine that is not
 * link-local, the scan starts one task per host .1 to .254 in the same first three octets. Each
 * task probes the database port with a short TCP connect and, if it opens, runs a query with the
 * stored credentials. Hits collect in the static Servers bag, which each search replaces and which
 * is read only after every task has finished.
 */
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace RALSAREL.Common.Helpers.Os
{
    public class ServerFinder
    {
        static RalsarelLogger Logger = RalsarelLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod()?.DeclaringType);
        public class ServerFinderEventArgs : EventArgs
        {
            public string ErrorMessage { get; set; }
        }
        public delegate void ServerFinderEventHandler(Object sender, ServerFinderEventArgs e);
        /// <summary>
        /// Raised on the worker thread with the found list as sender and null args. It must be set
        /// before FindRalsarelServer; otherwise the callback raises OnProcessFailed instead.
        /// </summary>
        public ServerFinderEventHandler OnProcessCompleted;
        /// <summary>
        /// Raised with a null sender and an error message when the search throws, returns null, or
        /// has no completion handler attached.
        /// </summary>
        public ServerFinderEventHandler OnProcessFailed;
        /// <summary>
        /// Read once from RegHelper when the type is first used, so later changes to those
        /// RegHelper values are not seen by the scan tasks.
        /// </summary>
        static string DataUser = RegHelper.DBUser;
        static string DataBaseName = RegHelper.DBName;
        static string DataPassword = RegHelper.DBpassword;

        /// <summary>
        /// Filled by many probe tasks at once, which is why a ConcurrentBag is used; each
        /// FindRalsarelServerFunc call replaces it with a new, empty one.
        /// </summary>
        private static ConcurrentBag<ServerInfo> Servers;
        /// <summary>
        /// Milliseconds IsPortOpen waits for a TCP connect before it treats the port as closed,
        /// which keeps a 254-host sweep short.
        /// </summary>
        private static int Timeout = 350;
        /// <summary>
        /// Ağdaki RALSAREL Sunucularını bulur.
        /// </summary>
        public void FindRalsarelServer()
        {
            Func<List<ServerInfo>> search = FindRalsarelServerFunc;
            // The delegate itself is passed as async state, so the callback can call EndInvoke on
            // it and get either the list or the exception the search threw.
            search.BeginInvoke(ServerFinderCallBack, search);
        }
        private void ServerFinderCallBack(IAsyncResult res)
        {
            try
            {
                // EndInvoke rethrows any exception from the search, and the catch below turns it
                // into an OnProcessFailed event.
                var result = ((Func<List<ServerInfo>>)res.AsyncState).EndInvoke(res);

                if (result != null)
                {
                    if (this.OnProcessCompleted != null)
                    {
                        OnProcessCompleted(result, null);
                    }
                    else
                    {
                        Logger.Error("[ServerFinderCallBack] OnProcessCompleted  tanımlamamış.");
                        OnProcessFailed(null, new ServerFinderEventArgs()
                        {
                            ErrorMessage = "IP aranırken bir hata oluştu.Lütfen teknik ekip ile iletişime geçiniz."
                        });
                    }

                }
                else
                {

                    Logger.Error("[ServerFinderCallBack]  sonuc değeri null bulunamadı.");
                    OnProcessFailed(null, new ServerFinderEventArgs()
                    {
                        ErrorMessage = "IP aranırken bir hata oluştu.Lütfen teknik ekip ile iletişime geçiniz."
                    });

                }
            }
            catch (Exception ex)
            {

                Logger.Error("[ServerFinderCallBack] Arama işlemi sırasında beklenmedik hata oluştu.", ex);
                OnProcessFailed(null, new ServerFinderEventArgs()
                {
                    ErrorMessage = "IP aranırken bir hata oluştu.Lütfen teknik ekip ile iletişime geçiniz."
                });
            }
        }
        public static List<ServerInfo> FindRalsarelServerFunc()
        {

            Servers = new ConcurrentBag<ServerInfo>();

            Logger.Info("Ağdaki RALSAREL sunucuları aranıyor...");

            var list = new List<Task>();


            // Each local IPv4 address starts its own sweep, so two addresses in the same
            // three-octet block probe those hosts twice and can add the same host twice.
            foreach (var ip in Dns.GetHostAddresses(Dns.GetHostName()))
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    byte[] address = ip.GetAddressBytes();
                    // Skips 169.254.x.x link-local addresses, which a machine gives itself when it
                    // gets no DHCP lease.
                    if (!((address[0] == 169) && (address[1] == 254)))
                    {
                        string ipInString = ip.ToString();
                        Logger.Info($"{ipInString} IP bloğu taranacak...");
                        int lastIndex = ipInString.LastIndexOf('.');
                        string remainingPart = ipInString.Substring(0, lastIndex);
                        string fullIp = remainingPart + ".0";

                        // i runs from 0 to 253, so hosts .1 to .254 are probed and .0 and .255 are
                        // left out; the machine's own address is included.
                        for (int i = 0; i < 254; i++)
                        {
                            // currentIp is declared inside the loop body, so each lambda captures
                            // its own address rather than a shared loop variable.
                            string currentIp = fullIp.Substring(0, fullIp.LastIndexOf('.') + 1) +  (i + 1).ToString();

                            list.Add(Task.Factory
                                .StartNew(() => CheckServerActive(currentIp, DataUser, DataBaseName, DataPassword)));
                        }
                    }
                }
            }


            // Blocks the worker until every probe ends; CheckServerActive catches its own
            // exceptions, so every task completes without a fault.
            Task.WaitAll(list.ToArray());

            Logger.Info($"Ağdaki RALSAREL sunucuları araması tamamlandı..." + String.Join(", ", Servers));

            return Servers.ToList();
        }

        /// <summary>
        /// Starts a TCP connect and waits at most Timeout ms. Returns true only if the connect
        /// completes in time and EndConnect does not throw; a refused connect throws in EndConnect
        /// and is logged. On timeout the client is disposed, which abandons the pending attempt.
        /// </summary>
        private static bool IsPortOpen(string host, int port)
        {
            try
            {
                var timeout = Timeout;
                using (var client = new TcpClient())
                {
                    var result = client.BeginConnect(host, port, null, null);

                    if (result.AsyncWaitHandle.WaitOne(timeout))
                    {
                        client.EndConnect(result);
                        Logger.Info($"Host:{host} üzerinde {port} portu bulundu.");
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error($"[ServerFinder] IsPortOpen metoduna bir hata oluştu.", ex);

            }
            return false;


        }
        /// <summary>
        /// Probes one host: it picks the port, checks that the port is reachable, then runs the
        /// database query, and adds a ServerInfo to Servers only when the query succeeded. Returns
        /// the host on a hit and null otherwise.
        /// </summary>
        private static string CheckServerActive(string host, string DataUser, string DataBaseName,
         string DataPassword)
        {

            try
            {

                // Default PostgreSQL port, replaced by RegHelper.DBPort when that string parses to
                // a number from 0 to 65535; "5433" gives 5433, while "abc" keeps 5432.
                int dbPort = 5432;
                if (IsPortValid(RegHelper.DBPort))
                {
                    dbPort = ConvertHelper.StringToInt(RegHelper.DBPort);
                }

                if (IsPortOpen(host, dbPort))
                {
                    var result = DBTestConnection(host, Convert.ToInt32(dbPort),
                            DataUser, DataBaseName, DataPassword);

                    if (result.Item1)
                    {
                        Logger.Info("Sunucu kurulu.Host:" + host);
                        // ServerKey is an empty string when the query succeeded but returned no
                        // row.
                        Servers.Add(new ServerInfo(host, result.Item2));
                        return host;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error($"[ServerFinder] CheckServerActive metoduna bir hata oluştu.", ex);

            }

            return null;
        }
        /// <summary>
        /// Port 0 counts as valid, and null or empty input fails the parse and returns false.
        /// </summary>
        public static bool IsPortValid(string portString)
        {
            int port;

            // Parse the string to an integer
            if (!int.TryParse(portString, out port))
            {
                // If parsing fails, the port value is not a valid integer
                return false;
            }

            // Check if the port number is within the valid range
            return port >= 0 && port <= 65535;
        }
        /// <summary>
        /// Builds a connection string for the host, runs one query for the active server key, and
        /// returns (IsValid, key). An exception before the result arrives yields (false, empty
        /// string).
        /// </summary>
        private static Tuple<bool, string> DBTestConnection(
            string Host, 
            int port,
            string DataUser, string DataBaseName,
            string DataPassword)
        {
            bool success = false;
            string serverKey = string.Empty;
            try
            {


                string connString = $"Password={DataPassword};" +
             "Persist Security Info=True;" +
             $"User ID={DataUser};" +
             $"database={DataBaseName};" +
             $"server={Host};" +
             $"port={port};" +
             "charSet=UTF8;" +
             "Connection Timeout=600;" +
             "Default Command Timeout=0;";

                var executer = Data.DependencyController.Build.GetCommandExecuter();
                executer.DbConnectionBuilder.ConnectionString = connString;
                string prmQuery = $"SELECT db_server_key FROM ralsarel_sys_server_info where active = true;";
             
                var result = executer.ExecuteReaderCommand(prmQuery);
                success = result.IsValid;
                if (result.HasValue)
                {
                    // Only the first column of the first row is used, so when several rows are
                    // active the key depends on the row order the database returns.
                    serverKey = Convert.ToString(result.FirstTable.Rows[0][0]);
                }
                else
                {
                    Logger.Info($"[ServerFinder] DBTestConnection işlemi gerçekleşti. server_info tablosunda aktif kayıt bulunamadı. {result.HasValue} ");
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Veritabanı  bağlantısı kontrol edilirken hata oluştu.", ex);
            }

            return Tuple.Create(success, serverKey);
        }

      

        /// <summary>
        /// Returns the last IPv4 address in the host entry's list, or "?" when there is none;
        /// unlike the scan, it does not skip link-local addresses.
        /// </summary>
        public static string GetIPAddress()
        {
            string IP4Address = "?";
            foreach (var IPA in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
            {
                if (IPA.AddressFamily == AddressFamily.InterNetwork)
                {
                    IP4Address = IPA.ToString();
                }
            }
            return IP4Address;
        }


    }
    /// <summary>
    /// One scan hit: the host string that answered and the key read from its active server row,
    /// which is empty when no row was found.
    /// </summary>
    public class ServerInfo
    {
        public ServerInfo(string host, string key)
        {
            Host = host;
            ServerKey = key;
        }

        public string Host { get; private set; }
        public string ServerKey { get; private set; }
    }
}
