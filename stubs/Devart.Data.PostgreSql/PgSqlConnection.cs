// Stand-in for Devart dotConnect for PostgreSQL (Devart.Data.PostgreSql.PgSqlConnection), which is
// not served. Hands every call on to Npgsql and translates dotConnect connection strings.
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Npgsql;

namespace Devart.Data.PostgreSql
{
    public class PgSqlConnection : DbConnection
    {
        private string connectionString = "";

        internal NpgsqlConnection Inner { get; } = new NpgsqlConnection();

        public PgSqlConnection()
        {
        }

        public PgSqlConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        /// <summary>
        /// Keeps the dotConnect form ("host=..;user id=..;password=..;database=..;port=..") and
        /// gives Npgsql the same settings under its own keys.
        /// </summary>
        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value ?? "";
                Inner.ConnectionString = ToNpgsqlConnectionString(connectionString);
            }
        }

        public override string Database => Inner.Database;
        public override string DataSource => Inner.DataSource;
        public override string ServerVersion => Inner.ServerVersion;
        public override ConnectionState State => Inner.State;

        public override void Open() => Inner.Open();
        public override void Close() => Inner.Close();
        public override void ChangeDatabase(string databaseName) => Inner.ChangeDatabase(databaseName);

        /// <summary>
        /// The transaction returned is Npgsql's NpgsqlTransaction, not the PgSqlTransaction that
        /// dotConnect returns.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => Inner.BeginTransaction(isolationLevel);

        protected override DbCommand CreateDbCommand() => new PgSqlCommand { Connection = this };

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Inner.Dispose();
            }
            base.Dispose(disposing);
        }

        internal static string ToNpgsqlConnectionString(string devartConnectionString)
        {
            var source = new DbConnectionStringBuilder { ConnectionString = devartConnectionString };
            var target = new NpgsqlConnectionStringBuilder();
            foreach (string key in source.Keys)
            {
                string value = Convert.ToString(source[key], CultureInfo.InvariantCulture);
                switch (key.Replace(" ", "").ToLowerInvariant())
                {
                    case "host": case "server": case "datasource":
                        target.Host = value; break;
                    case "port":
                        target.Port = int.Parse(value, CultureInfo.InvariantCulture); break;
                    case "userid": case "user": case "username": case "uid":
                        target.Username = value; break;
                    case "password": case "pwd":
                        target.Password = value; break;
                    case "database": case "initialcatalog":
                        target.Database = value; break;
                    case "persistsecurityinfo":
                        target.PersistSecurityInfo = bool.Parse(value); break;
                    case "connectiontimeout": case "connecttimeout":
                        // Npgsql rejects a Timeout above 1024 seconds, so a larger dotConnect
                        // value is cut to 1024: "Connection Timeout=2000" gives 1024.
                        target.Timeout = Math.Min(int.Parse(value, CultureInfo.InvariantCulture), 1024); break;
                    case "defaultcommandtimeout":
                        target.CommandTimeout = int.Parse(value, CultureInfo.InvariantCulture); break;
                    case "pooling":
                        target.Pooling = bool.Parse(value); break;
                    case "minpoolsize":
                        target.MinPoolSize = int.Parse(value, CultureInfo.InvariantCulture); break;
                    case "maxpoolsize":
                        target.MaxPoolSize = int.Parse(value, CultureInfo.InvariantCulture); break;
                    case "schema": case "initialschema":
                        target.SearchPath = value; break;
                    case "applicationname":
                        target.ApplicationName = value; break;
                    // charset, unicode and the other dotConnect-only keys: Npgsql talks UTF8 already.
                }
            }
            return target.ConnectionString;
        }
    }
}
