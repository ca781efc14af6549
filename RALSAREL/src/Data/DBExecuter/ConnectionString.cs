/*
 * Looks up named connection strings in the web configuration's connectionStrings section.
 * GetConfigDBConnectionString is a shortcut for one fixed key held in the nested Constants class.
 */
using System.Web.Configuration;

namespace RALSAREL.Data.DBExecuter
{
    public class ConnectionString
    {
        private class Constants
        {
            public class Keys
            {
                public const string ConfigDB = "TorbaConfigDB";
            }

            public Constants()
            {
            }
        }

        public static string GetConfigDBConnectionString()
        {
            return GetConnectionString(Constants.Keys.ConfigDB);
        }


        public static string GetConnectionString(string ConnectionStringKey)
        {
            // A missing name makes the indexer return null, so reading ConnectionString then
            // throws.
            return WebConfigurationManager.ConnectionStrings[ConnectionStringKey].ConnectionString;
        }
    }
}
