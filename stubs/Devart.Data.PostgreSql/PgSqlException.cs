// Stand-in for Devart dotConnect for PostgreSQL (PgSqlException), which is not served. Like dotConnect's,
// its message is the server's own text (a function's RAISE text arrives as written); the SQLSTATE is Code.
using System;
using System.Data.Common;
using Npgsql;

namespace Devart.Data.PostgreSql
{
    public class PgSqlException : DbException
    {
        internal PgSqlException(PostgresException inner) : base(inner.MessageText, inner)
        {
            Code = inner.SqlState;
        }

        public string Code { get; }

        internal static T Run<T>(Func<T> action)
        {
            try
            {
                return action();
            }
            catch (PostgresException e)
            {
                throw new PgSqlException(e);
            }
        }
    }
}
