// Stand-in for Devart dotConnect for PostgreSQL (PgSqlCommand), which is not served. Runs through
// an NpgsqlCommand on the connection's Npgsql connection.
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using Npgsql;
using NpgsqlTypes;

namespace Devart.Data.PostgreSql
{
    public class PgSqlCommand : DbCommand
    {
        private int commandTimeout = -1;

        public PgSqlCommand()
        {
        }

        public PgSqlCommand(string commandText, PgSqlConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public override string CommandText { get; set; } = "";
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }

        /// <summary>Unset, the connection's "Default Command Timeout" applies.</summary>
        public override int CommandTimeout
        {
            get { return commandTimeout < 0 ? 0 : commandTimeout; }
            set { commandTimeout = value; }
        }

        /// <summary>dotConnect runs the statement without a prepare step; so does Npgsql here.</summary>
        public bool UnpreparedExecute { get; set; }

        public new PgSqlConnection Connection { get; set; }
        public new PgSqlParameterCollection Parameters { get; } = new PgSqlParameterCollection();

        protected override DbConnection DbConnection
        {
            get { return Connection; }
            set { Connection = (PgSqlConnection)value; }
        }

        protected override DbParameterCollection DbParameterCollection => Parameters;
        protected override DbTransaction DbTransaction { get; set; }

        public new PgSqlDataReader ExecuteReader() => (PgSqlDataReader)ExecuteDbDataReader(CommandBehavior.Default);

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return new PgSqlDataReader(PgSqlException.Run(() => ToNpgsql().ExecuteReader(behavior & ~CommandBehavior.SequentialAccess)));
        }

        public override int ExecuteNonQuery()
        {
            using (var command = ToNpgsql())
            {
                return PgSqlException.Run(command.ExecuteNonQuery);
            }
        }

        public override object ExecuteScalar()
        {
            using (var reader = ExecuteReader())
            {
                return reader.Read() && reader.FieldCount > 0 ? reader.GetValue(0) : null;
            }
        }

        public override void Prepare()
        {
        }

        public override void Cancel()
        {
        }

        protected override DbParameter CreateDbParameter() => new PgSqlParameter();

        /// <summary>
        /// A stored procedure is a PostgreSQL function: it is called as "SELECT * FROM name(...)"
        /// with the parameters in the order they were added (names are not matched, so unnamed
        /// null parameters keep their place). Each value goes as its PostgreSQL literal and the
        /// server fits it to the function's argument type.
        /// </summary>
        private NpgsqlCommand ToNpgsql()
        {
            var command = new NpgsqlCommand { Connection = Connection?.Inner };
            if (commandTimeout >= 0)
            {
                command.CommandTimeout = commandTimeout;
            }

            if (CommandType == CommandType.StoredProcedure)
            {
                var names = Enumerable.Range(0, Parameters.Count).Select(i => "@p" + i);
                command.CommandText = string.Format("SELECT * FROM {0}({1})", CommandText, string.Join(", ", names));
                for (int i = 0; i < Parameters.Count; i++)
                {
                    command.Parameters.Add(new NpgsqlParameter("p" + i, NpgsqlDbType.Unknown)
                    {
                        Value = (object)PgSqlText.Format(Parameters[i].Value) ?? DBNull.Value
                    });
                }
            }
            else
            {
                command.CommandText = CommandText;
                foreach (PgSqlParameter parameter in Parameters)
                {
                    command.Parameters.Add(parameter.ToNpgsql());
                }
            }
            return command;
        }
    }
}
