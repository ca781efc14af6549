/*
 * Opens and closes MySQL connections on top of the shared connection-builder base, which holds the
 * database kind, the connection string, the Connection object and an opened flag. Both
 * OpenConnection overloads end in the parameterless one, which takes ConnectionString when it is
 * set and otherwise does a two-step appSettings lookup. It then opens a brand-new MySqlConnection
 * and stores it in Connection only after Open succeeds. Close expects a successful open first.
 * Errors are raised as plain Exception objects whose text is in Source rather than Message.
 */
using System;
using MySql.Data.MySqlClient;
using RALSAREL.Data.DBExecuter.DBBases;
using System.Configuration;
using System.Data.SqlClient;
using System.Data.Common;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.DBExecuter.DBClasses.ConnectionBuilders
{
    //This Class Instances Connections for My SQL
    public class ConnectionBuilderMySql : ConnectionBuilderBase
    {
        public ConnectionBuilderMySql()
        {
            DataBaseType=DBEnums.DBTypes.MySql;
            Connection = new MySqlConnection();
        }

        /// <summary>
        /// Sets the string both on the builder and on the connection object. OpenConnection reads
        /// only the builder's copy and builds its own connection.
        /// </summary>
        public ConnectionBuilderMySql(string ConnectionString)

        {
            DataBaseType = DBEnums.DBTypes.MySql;
            Connection = new MySqlConnection();
            this.ConnectionString = ConnectionString;
            Connection.ConnectionString = this.ConnectionString;
        }


        public override bool OpenConnection()
        {
            string tempConnString = string.Empty;

            // Only null triggers the configuration lookup. An empty string is taken as given and
            // passed to the new connection.
            if (ConnectionString == null)
            {
                if (ConfigurationSettings.AppSettings["Default"] != null)
                {
                    // The value under "Default" is itself a key. For example, if Default holds
                    // "Main", the value stored under the key "Main" becomes the connection string.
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
                // A fresh connection is built rather than reusing Connection. If Open throws,
                // Connection keeps whatever object it held before.
                DbConnection tempConn = new MySqlConnection();
                tempConn.ConnectionString = tempConnString;
                tempConn.Open();
                Connection = tempConn;

                IsConnectionOpened = true;
            }
            catch (Exception ex)
            {

                // The message is in Source, without the connection string or the inner exception.
                throw new Exception() { Source = string.Format("Connection String Assigned But There Is an Error While Connection Opening. Inner Exception Is: {0}", ex.Message) };
            }




            return true;
        }


        public override bool OpenConnection(string ConnectionString)
        {
            // Storing the argument first makes the parameterless overload skip the configuration
            // lookup. The value also stays set for later calls.
            this.ConnectionString = ConnectionString;
            return OpenConnection();
        }


        public override void Close()
        {
            // IsConnectionOpened is set only by a successful OpenConnection, so calling Close on a
            // builder that never opened goes to the throw below.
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
            else
            {
                throw new Exception() { Source = "Connection Is Not Opened" };
            }


        }
    }
}
