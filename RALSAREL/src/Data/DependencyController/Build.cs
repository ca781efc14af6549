/*
 * Hands out CommandExecuterDotConnect executers and manages a few long-lived ones. The Set methods
 * store connection strings in static fields. Each factory copies UserConnectionString, a passed
 * string or a config-named string into the executer at creation, so the string must be set before
 * fetching. Product-updater, updater and KamuFiyat items are created lazily and reused. The first
 * and last are reopened on each fetch, while the updater one is closed and periodically replaced.
 * Those fetches first call OrganiseConnectionPool to close and drop idle entries in
 * BuilderConnectionPool. All state is static and shared process-wide.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DBExecuter.DBClasses.CommandExecuters;
using RALSAREL.Data.DependencyBuilder;

namespace RALSAREL.Data.DependencyController
{
    public static class Build
    {
        /// <summary>
        /// Read only when an executer or dedicated item is created. Changing it later leaves
        /// existing executers with their old string.
        /// </summary>
        public static string UserConnectionString;
        private static string LocalDBUserConnectionString;

        /// <summary>
        /// Swept by OrganiseConnectionPool. Its size is what GetCurrentConnectionCount reports.
        /// </summary>
        private static List<ConnectionPoolItem> BuilderConnectionPool = new List<ConnectionPoolItem>();

        private static ConnectionPoolItem ProductUpdaterConnectionItem = null;
        private static ConnectionPoolItem UpdaterConnectionItem = null;
        private static ConnectionPoolItem UserCheckConnectionItem = null;
        private static ConnectionPoolItem KamuFiyatConnectionItem = null;

        /// <summary>
        /// Tracks GetUpdaterExecuter calls against the current updater executer. Once it reaches
        /// 10, the next fetch replaces the executer.
        /// </summary>
        private static int updaterUseCount = 0;

        public static int GetCurrentConnectionCount
        {
            get 
            {
                return BuilderConnectionPool.Count;
            }
            // Assignments are discarded. The value always comes from the pool list.
            set { }
        }


        public static string SetConnectionString(string DBHost, string DBPort, string UserName,string DBName)
        {
            // The "Main" template is filled by position: {0} host, {1} user, {2} the password
            // placeholder token, {3} database name, {4} port. FileLogger.SaveLogs masks that same
            // token.
            UserConnectionString = string.Format(ConfigurationManager.ConnectionStrings["Main"].ToString(), DBHost, UserName,"DB_PASSWORD_PLACEHOLDER",  DBName, DBPort);
            return UserConnectionString;
        }

        public static string SetConnectionStringWithPassword(string DBHost, string DBPort, string UserName,string Password, string DBName)
        {
            // Same positions as above, but {2} receives the actual password.
            UserConnectionString = string.Format(ConfigurationManager.ConnectionStrings["Main"].ToString(), DBHost, UserName,Password,  DBName, DBPort);
            return UserConnectionString;
        }

        public static string SetConnectionString(string ConnectionString)
        {
            UserConnectionString = ConnectionString;
            return UserConnectionString;
        }

        public static string SetLocalDbConnectionString(string DBName, string Password)
        {
            // Example: DBName "app.db" with an empty password gives "Data
            // Source=app.db;Version=3;". A non-empty password is appended as a Password= entry.
            LocalDBUserConnectionString = string.Format("Data Source={0};Version=3;", DBName);
            if (!string.IsNullOrEmpty(Password))
            {
                LocalDBUserConnectionString += string.Format("Password={0}", Password);
            }
            return LocalDBUserConnectionString;
        }

        //this method open new connection not connection pool
        // The named flags callers pass (read, cloud, rewrite, source-control, command, transaction, xaml)
        // all get the same single-database executer here; none of them changes the connection.
        public static ICommandExecuter GetCommandExecuter(bool autoClose = true, bool isReadCommandExecuter = false, bool isCloudTransaction = false,
            bool isRewriteable = false, bool readFromSourceControl = false, bool IsCommand = false, bool transactionMode = false,
            bool useTransaction = false, bool dontUseIndividiualTransaction = false, bool isXaml = false)
        {
            ICommandExecuter ExecuterTemp = new CommandExecuterDotConnect();
            ExecuterTemp.AutoCloseConnection = autoClose; // connection is automatically closed if autoClose is true
            // Copies the value held at this moment. Later changes to UserConnectionString do not
            // reach this executer.
            ExecuterTemp.DbConnectionBuilder.ConnectionString = UserConnectionString;

            return ExecuterTemp;
        }

        // if ProductUpdaterConnectionItem not exist, add it, if exist, return it
        // call this method when Product Updater works
        public static ICommandExecuter GetProductUpdaterExecuter()
        {
            // Created once and then reused. Its connection string is the UserConnectionString
            // current at that first call.
            if (ProductUpdaterConnectionItem == null)
            {
                ICommandExecuter ExecuterTemp = new CommandExecuterDotConnect();
                ExecuterTemp.AutoCloseConnection = true; // connection is automatically closed if autoClose is true
                ExecuterTemp.DbConnectionBuilder.ConnectionString = UserConnectionString;
                ProductUpdaterConnectionItem = new ConnectionPoolItem() { CurrentCommandExecuter = ExecuterTemp, LastAccessTime = DateTime.Now };
            }
            OrganiseConnectionPool();
            // Closing before opening means every caller receives a freshly opened connection,
            // whatever state the previous caller left it in.
            ProductUpdaterConnectionItem.CurrentCommandExecuter.CloseConnection();
            ProductUpdaterConnectionItem.CurrentCommandExecuter.DbConnectionBuilder.OpenConnection();
            return ProductUpdaterConnectionItem.CurrentCommandExecuter;
        }

        // if UpdaterConnectionItem not exist, add it, if exist, return it
        // call this method when Updater Service works
        public static ICommandExecuter GetUpdaterExecuter()
        {
            if (UpdaterConnectionItem == null)
            {
                ICommandExecuter ExecuterTemp = new CommandExecuterDotConnect();
                ExecuterTemp.AutoCloseConnection = true; // connection is automatically closed if autoClose is true
                ExecuterTemp.DbConnectionBuilder.ConnectionString = UserConnectionString;
                UpdaterConnectionItem = new ConnectionPoolItem() { CurrentCommandExecuter = ExecuterTemp, LastAccessTime = DateTime.Now };
            }
            OrganiseConnectionPool();
            // Unlike the other two dedicated fetches, this one closes the connection and does not
            // open it again.
            UpdaterConnectionItem.CurrentCommandExecuter.CloseConnection();

            // Trace: the first executer serves calls 1–10. Call 11 sees 10, replaces the executer
            // and sets -1, and the increment gives 0. Each later executer therefore serves 11
            // calls (for example 11–21) before call 22 replaces it.
            if (updaterUseCount >= 10)
            {
                UpdaterConnectionItem = null;
                ICommandExecuter ExecuterTemp = new CommandExecuterDotConnect();
                ExecuterTemp.AutoCloseConnection = true; // connection is automatically closed if autoClose is true
                ExecuterTemp.DbConnectionBuilder.ConnectionString = UserConnectionString;
                UpdaterConnectionItem = new ConnectionPoolItem() { CurrentCommandExecuter = ExecuterTemp, LastAccessTime = DateTime.Now };
                updaterUseCount = -1;
            }
            updaterUseCount++;

            return UpdaterConnectionItem.CurrentCommandExecuter;
        }

        // if KamuFiyatConnectionItem not exist, add it, if exist, return it
        // call this method when Kamu Fiyat Updater works
        public static ICommandExecuter GetKamuFiyatExecuter()
        {
            if (KamuFiyatConnectionItem == null)
            {
                ICommandExecuter ExecuterTemp = new CommandExecuterDotConnect();
                ExecuterTemp.AutoCloseConnection = true; // connection is automatically closed if autoClose is true
                ExecuterTemp.DbConnectionBuilder.ConnectionString = UserConnectionString;
                KamuFiyatConnectionItem = new ConnectionPoolItem() { CurrentCommandExecuter = ExecuterTemp, LastAccessTime = DateTime.Now };
            }
            OrganiseConnectionPool();
            KamuFiyatConnectionItem.CurrentCommandExecuter.CloseConnection();
            KamuFiyatConnectionItem.CurrentCommandExecuter.DbConnectionBuilder.OpenConnection();
            return KamuFiyatConnectionItem.CurrentCommandExecuter;
        }

        // call this method when user check works, opens a new connection
        public static ICommandExecuter GetUserCheckExecuter()
        {
            // Returns a new auto-closing executer on each call; UserCheckConnectionItem is not
            // used.
            return GetCommandExecuter(true);
        }

        /// <summary>
        /// Two passes over BuilderConnectionPool. First, entries not in use and idle over 45
        /// seconds are removed, closed if needed and disposed. Then entries not in use, idle over
        /// 15 seconds and still open are closed but kept. Example: an idle open entry accessed 30
        /// seconds ago is closed; at 50 seconds it is removed.
        /// </summary>
        private static void OrganiseConnectionPool()
        {
            // abandoned connections
            var forRemoves = BuilderConnectionPool.Where(item => item.LastAccessTime < DateTime.Now.AddSeconds(-45) && item.InUse == false).ToList();
            if (forRemoves.Count > 0)
            {
                foreach (var forRemove in forRemoves)
                {
                    // remove
                    BuilderConnectionPool.Remove(forRemove);

                    // aggressive close
                    if (forRemove.CurrentCommandExecuter.DbConnectionBuilder.Connection.State != ConnectionState.Closed)
                    {
                        forRemove.CurrentCommandExecuter.DbConnectionBuilder.Connection.Close();
                    }
                    forRemove.CurrentCommandExecuter.DbConnectionBuilder.Connection.Dispose();
                    // After this the entry is already out of the list. Its InUse would now throw
                    // if read.
                    forRemove.CurrentCommandExecuter = null;
                }
            }


            // Runs after removal, so entries whose executer was just set to null are no longer in
            // the list and are not dereferenced here.
            var waitingConnections = BuilderConnectionPool.Where(item => item.LastAccessTime < DateTime.Now.AddSeconds(-15) && item.CurrentCommandExecuter.DbConnectionBuilder.Connection.State == ConnectionState.Open && item.InUse == false).ToList();
            if (waitingConnections.Count > 0)
            {
                foreach (var waitingConnection in waitingConnections)
                {
                    // InUse is checked again just before closing. Entries closed here stay in the
                    // pool and can be removed later by the first pass.
                    if ( waitingConnection.CurrentCommandExecuter.InUse== false)
                    {
                        waitingConnection.CurrentCommandExecuter.CloseConnection();
                    }
                }
            }
        }


        public static ICommandExecuter GetCommandExecuter(string connectionString, bool autoClose = true)
        {
            // The string goes to the executer's constructor. UserConnectionString is neither read
            // nor changed.
            ICommandExecuter ExecuterTemp = new CommandExecuterDotConnect(connectionString);
            ExecuterTemp.AutoCloseConnection = autoClose;
            return ExecuterTemp;
        }

        public static ICommandExecuter GetCommandExecuterWithConnectionStringName(string connectionStringName, bool autoClose = true)
        {
            try
            {
                ICommandExecuter ExecuterTemp = new CommandExecuterDotConnect();
                ExecuterTemp.AutoCloseConnection = autoClose;
                // A name absent from connectionStrings makes the indexer return null, so reading
                // ConnectionString throws and the catch below handles it.
                ExecuterTemp.DbConnectionBuilder.ConnectionString = System.Web.Configuration.WebConfigurationManager.ConnectionStrings[connectionStringName].ConnectionString;
                return ExecuterTemp;
            }
            catch (Exception ex)
            {
                // The requested name is attached in HelpLink, and throw; rethrows the same
                // exception with its original stack trace.
                ex.HelpLink = connectionStringName;
                throw;
            }
        }
    }
}
