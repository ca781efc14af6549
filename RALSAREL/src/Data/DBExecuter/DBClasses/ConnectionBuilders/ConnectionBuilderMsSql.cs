/*
 * Opens and closes Microsoft SQL Server connections via SqlConnection on the shared
 * connection-builder base. OpenConnection prefers ConnectionString. When that is null, it reads
 * the appSettings key named by the "Default" entry. It then opens a fresh SqlConnection, storing
 * it in Connection only after a successful Open. The string-taking overload sets ConnectionString
 * and delegates to the parameterless one. Close requires a prior successful open. Errors come out
 * as plain Exception objects carrying their text in Source.
 */
using System;
using MySql.Data.MySqlClient;
using RALSAREL.Data.DBExecuter.DBBases;
using System.Configuration;
using System.Data.SqlClient;
using System.Data.Common;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Data.DBExecuter.DBClasses.ConnectionBuilders
{
    //This Class Instances Connections for Microsoft SQL
    public class ConnectionBuilderMsSql : ConnectionBuilderBase
    {
        public ConnectionBuilderMsSql()
        {
            DataBaseType=DBEnums.DBTypes.MSSql;
            Connection = new SqlConnection();
        }

        /// <summary>
        /// Assigns the string to the builder and to the initial SqlConnection. OpenConnection reads
        /// only the builder's value.
        /// </summary>
        public ConnectionBuilderMsSql( string ConnectionString)
        {
            DataBaseType = DBEnums.DBTypes.MSSql;
            Connection = new SqlConnection();
            this.ConnectionString = ConnectionString;
            Connection.ConnectionString = this.ConnectionString;
        }

       
        public override bool OpenConnection()
        {
            string tempConnString=string.Empty ;

            // An empty string is not null, so it skips the lookup and goes straight to the new
            // connection.
            if (ConnectionString == null)
            {
                if (ConfigurationSettings.AppSettings["Default"] != null)
                {
                    // Two-step lookup. If Default holds "Main", the appSettings value under "Main"
                    // is taken as the connection string.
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
                // A new SqlConnection replaces the one made in the constructor. An Open failure
                // leaves Connection on its prior object.
                DbConnection tempConn = new SqlConnection();
                tempConn.ConnectionString = tempConnString;
                tempConn.Open();
                Connection = tempConn;
                IsConnectionOpened = true;
            }
            catch (Exception ex)
            {

                // The message is set in Source; the original exception is dropped.
                throw new Exception() { Source = string.Format("Connection String Assigned But There Is an Error While Connection Opening. Inner Exception Is: {0}", ex.Message) };
            }




            return true;
        }


        public override bool OpenConnection(string ConnectionString)
        {
            // Assigning before delegating makes the parameterless overload skip appSettings. The
            // value persists for later calls.
            this.ConnectionString = ConnectionString;
            return OpenConnection();
        }

        
        public override void Close()
        {
            // The flag comes only from a successful OpenConnection, so closing an unopened builder
            // reaches the throw below.
            if (IsConnectionOpened == true)
            {
                try
                {

                    Connection.Close();

                }
                catch (Exception ex)
                {
                    throw new Exception() { Source = string.Format("Connection Can Not Closed. Inner Exception: {0}", ex.Message)};
                }
            }
            else
            {
                throw new Exception() { Source = string.Format("Connection Is Not Opened") };
            }


        }
    }
}
