/*
 * Opens and closes OLE DB connections on the shared connection-builder base. The connection string
 * comes from ConnectionString or, when that is null, from a two-step appSettings lookup. Each open
 * builds a new OleDbConnection and keeps it only after Open succeeds. The class hides the base
 * IsConnectionOpened with a property that reports the live connection state. For that reason,
 * OpenConnection and Close update the base flag explicitly, and Close decides by the actual state.
 * Close also disposes the connection, and a later open creates a replacement.
 */
using System;
using MySql.Data.MySqlClient;
using RALSAREL.Data.DBExecuter.DBBases;
using System.Configuration;
using System.Data.SqlClient;
using Devart.Data.PostgreSql;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System.Data.OleDb;
using System.Data.Common;

namespace RALSAREL.Business.DBExecuter.DBClasses.ConnectionBuilders
{
    //This Class Instances Connections for OleDB
    public class ConnectionBuilderOleDB : ConnectionBuilderBase
    {
        /// <summary>
        /// Reads Connection through an as-cast, so it returns null whenever Connection holds
        /// something other than an OleDbConnection.
        /// </summary>
        public OleDbConnection CurrentNpgsqlConnection
        {
            get { return Connection as OleDbConnection; }

        }

   
        /// <summary>
        /// Hides the base member and reads the live connection state; assignments are ignored,
        /// so OpenConnection and Close set the base member directly.
        /// </summary>
        public bool IsConnectionOpened
        {

            get { return Connection.State == System.Data.ConnectionState.Open; }
            set { }
        }

     
        public ConnectionBuilderOleDB()
        {
            DataBaseType = DBEnums.DBTypes.OleDB;
            Connection = new OleDbConnection();
        }

      
        /// <summary>
        /// Puts the string on the builder and on the initial connection. OpenConnection later reads
        /// only the builder's copy.
        /// </summary>
        public ConnectionBuilderOleDB(string ConnectionString)
        {
            DataBaseType = DBEnums.DBTypes.OleDB;
            Connection = new OleDbConnection();
            this.ConnectionString = ConnectionString;
            Connection.ConnectionString = this.ConnectionString;
        }


        public override bool OpenConnection()
        {
            string tempConnString = string.Empty;

            // Only null leads to appSettings. An empty string is passed to the new connection as
            // it is.
            if (ConnectionString == null)
            {
                if (ConfigurationSettings.AppSettings["Default"] != null)

                {
                    // "Default" holds the name of a second key. With Default = "Main", the value
                    // stored under "Main" is used.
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
                // The connection object from the constructor is not reused. A failed Open leaves
                // Connection pointing to its earlier object.
                DbConnection tempConn = new OleDbConnection();
                tempConn.ConnectionString = tempConnString;
                tempConn.Open();
                Connection = tempConn;
                base.IsConnectionOpened = true;
            }
            catch (Exception ex)
            {

                // The inner message goes into Source, without the original exception.
                throw new Exception() { Source = string.Format("Connection String Assigned But There Is an Error While Connection Opening. Inner Exception Is: {0}", ex.Message) };
            }




            return true;
        }


        public override bool OpenConnection(string ConnectionString)
        {
            // Setting the field first means the parameterless overload uses this string and not
            // the appSettings lookup. It stays set afterwards.
            this.ConnectionString = ConnectionString;

            return OpenConnection();
        }


        public override void Close()
        {
            // Inside this class the name resolves to the hiding property, so the test is on
            // Connection.State being Open rather than on the stored flag.
            if (IsConnectionOpened == true)
            {
                try
                {

                    Connection.Close();
                    // After Dispose this object cannot be reused, but OpenConnection assigns a new
                    // OleDbConnection, so the builder can be opened again.
                    Connection.Dispose();
                    // Keeps the base flag in step for code that reads it through a
                    // ConnectionBuilderBase reference, where the hiding property is not seen.
                    base.IsConnectionOpened = false;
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
