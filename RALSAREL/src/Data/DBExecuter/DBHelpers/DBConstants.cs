/*
 * Holds the "Default" name, which matches the literal appSettings key the connection builders
 * read.
 */
namespace RALSAREL.Data.DBExecuter.DBHelpers
{
    public class DBConstants
    {
        public const string CS_CURRENT_CONN_STRING_NAME = "Default";
    }
}
