/*
 * Describes how a database connection is held and opened: the connection object, its string, a
 * DBTypes database kind, and an opened flag.
 */
using System.Data;
using static RALSAREL.Data.DBExecuter.DBHelpers.DBEnums;

namespace RALSAREL.Data.DBExecuter.Interfaces
{
    public interface IConnectionBuilder
    {
        IDbConnection Connection { get; set; }
        string ConnectionString { get; set; }
        DBTypes DataBaseType { get; set; }
        bool IsConnectionOpened { get; set; }
        bool OpenConnection(string connectionString);
        bool OpenConnection();
        void Close();
    }
}
