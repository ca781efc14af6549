/*
 * Opens and closes PostgreSQL connections through Devart's PgSqlConnection on the shared
 * connection-builder base. OpenConnection takes ConnectionString when it is not null, otherwise
 * the appSettings value named by the "Default" key. It opens a new PgSqlConnection and assigns it
 * to Connection only once Open returns. Both OpenConnection overloads funnel into the
 * parameterless one. Unlike the other builders, Close does nothing when the builder was never
 * opened. Failures surface as plain Exception objects whose text is in Source.
 */
using System;
using MySql.Data.MySqlClient;
using RALSAREL.Data.DBExecuter.DBBases;
using System.Configuration;
using System.Data.SqlClient;
using Devart.Data.PostgreSql;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System.Data.Common;

namespace RALSAREL.Data.DBExecuter.DBClasses.ConnectionBuilders
{
    //This Class Instances Connections for Postgre SQL
    public class ConnectionBuilderDotConnect : ConnectionBuilderBase
    {
        public ConnectionBuilderDotConnect()
        {
            DataBaseType=DBEnums.DBTypes.PostgreSQL;
            Connection = new PgSqlConnection();          

        }

        /// <summary>
        /// Sets the string on both the builder and the initial connection. Opening reads the
        /// builder's copy and creates a separate connection.
        /// </summary>
        public ConnectionBuilderDotConnect( string ConnectionString)
        {
            DataBaseType = DBEnums.DBTypes.PostgreSQL;
            Connection = new PgSqlConnection();
            this.ConnectionString = ConnectionString;
            Connection.ConnectionString = this.ConnectionString;
        }


        public override bool OpenConnection()
        {
            string tempConnString=string.Empty ;

            // Only a null string triggers the configuration lookup. An empty one reaches the
            // connection unchanged.
            if (ConnectionString == null)
            {
                if (ConfigurationSettings.AppSettings["Default"] != null)
                {
                    // The "Default" entry names a second key that holds the connection string. For
                    // example, Default = "Main" makes the value under "Main" the one used.
                    var tempConnString1 = ConfigurationSettings.AppSettings["Default"];

                    if (ConfigurationSettings.AppSettings[tempConnString1] != null)
                    {
                        tempConnString = ConfigurationSettings.AppSettings[tempConnString1];
                    }
                    else
                    {
                        throw new Exception() { Source = string.Format("Connection String Not Assigned And There Is No Connection String Name as {0}", tempConnString1) };                      
                    }
                }
                else
                {
                    throw new Exception() { Source = string.Format("Connection String Not Assigned And There Is No Current Connection String Name as {0}", "Default") };                  
                }
            }
            else
            {
                tempConnString = ConnectionString;
            }
            try
            {
                // The constructor's connection is not reused. If Open fails, the previously held
                // Connection stays in place.
                DbConnection tempConn = new PgSqlConnection();
                tempConn.ConnectionString = tempConnString;
                tempConn.Open();
                Connection = tempConn;

                IsConnectionOpened = true;
            }
            catch (Exception ex)
            {

                // The message leaves out the connection string;
                // the original exception is not kept as inner.
                throw new Exception() { Source = string.Format("Connection String Assigned But There Is an Error While Connection Opening. Inner Exception Is: {0}", ex.Message) };
            }




            return true;
        }


        public override bool OpenConnection(string ConnectionString)
        {
            // Assigning first makes the parameterless overload use this string and skip
            // appSettings. The string remains for later opens.
            this.ConnectionString = ConnectionString;
            return OpenConnection();
        }

        
        public override void Close()
        {
            // With the flag unset, the method returns without doing anything and without raising
            // an error.
            if (IsConnectionOpened == true)
            {
                try
                {

                    Connection.Close();

                }
                catch (Exception ex)
                {
                    throw new Exception() { Source = string.Format("Connection Can Not Closed. Inner Exception: {0}", ex.Message) };
                }
            }


        }
    }
}
