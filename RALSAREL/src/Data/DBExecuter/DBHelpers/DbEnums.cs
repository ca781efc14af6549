/*
 * Database kinds. Each connection builder records its own kind in DataBaseType when constructed.
 */
namespace RALSAREL.Data.DBExecuter.DBHelpers
{
    public class DBEnums
    {
        public enum DBTypes
        {
            MSSql,
            MySql,
            OleDB,
            Oracle,
            PostgreSQL,
            SqLite
        }

    }
}
