/*
 * Runs stored procedures and text commands over OLE DB, returning query rows as a ResultBag that
 * holds a DataSet. Every execute overload ends in one full overload for its kind: stored-procedure
 * reader, stored-procedure non-query, text reader or text non-query. That full overload takes
 * Lock, builds a fresh OleDbCommand, opens the builder's connection if needed, attaches
 * STransaction, runs the command and then calls Free. Overloads without a name or text use the
 * inherited Command, and those without a close flag use AutoCloseConnection, which the
 * constructors and BeginTransaction set. The stored-procedure paths throw on failure, while the
 * text paths log it and throw only when asked, carrying the error text in the exception's Source.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Logger;

namespace RALSAREL.Data.DBExecuter.DBClasses.CommandExecuters
{
    /// <summary>
    /// One instance shares its connection, held by the inherited DbConnectionBuilder, and its open
    /// transaction, held in STransaction, across all of its calls.
    /// </summary>
    public class CommandExecuterOleDB : CommandExecuterBase
    {
        OleDbCommand currentSqlCommand;

        /// <summary>
        /// With no connection string the builder is created with its default settings, and the
        /// connection stays open between calls until CloseConnection or an overload given autoClose
        /// true closes it.
        /// </summary>
        public CommandExecuterOleDB()
        {
            CreateConnection();
            AutoCloseConnection = false;
        }

        /// <summary>
        /// Constructor for Database Executer
        /// </summary>
        /// <param name="sqlConnectionString">Connection String</param>
        public CommandExecuterOleDB(string sqlConnectionString)
        {
            CreateConnection(sqlConnectionString);

            // With an explicit connection string the default is to close the connection after each
            // call.
            AutoCloseConnection = true;
        }
        #region Connections

        /// <summary>
        /// Replaces DbConnectionBuilder with a new OLE DB builder; the execute methods and
        /// BeginTransaction open its connection when it is not already open.
        /// </summary>
        public override void CreateConnection()
        {
            DbConnectionBuilder = new Business.DBExecuter.DBClasses.ConnectionBuilders.ConnectionBuilderOleDB();
            currentSqlCommand = new OleDbCommand();
        }
        public override void CreateConnection(string sqlConnectionString)
        {
            DbConnectionBuilder = new Business.DBExecuter.DBClasses.ConnectionBuilders.ConnectionBuilderOleDB(sqlConnectionString);
            currentSqlCommand = new OleDbCommand();
        }
        /// <summary>
        /// Unlike the other two overloads, this one also sets AutoCloseConnection.
        /// </summary>
        public override void CreateConnection(bool autoClose)
        {
            DbConnectionBuilder = new Business.DBExecuter.DBClasses.ConnectionBuilders.ConnectionBuilderOleDB();
            currentSqlCommand = new OleDbCommand();
            AutoCloseConnection = autoClose;
        }
        /// <summary>
        /// Returns true when there is nothing to close (no connection, or not Open) and false only
        /// when Close itself throws.
        /// </summary>
        public override bool CloseConnection()
        {
            try
            {
                if(DbConnectionBuilder.Connection !=null && DbConnectionBuilder.Connection.State == ConnectionState.Open)
                    DbConnectionBuilder.Connection.Close();

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion

        #region SPExecute
        /// <summary>
        /// The overloads without a name use the inherited Command as the procedure name, and those
        /// without a flag use AutoCloseConnection; all of them end in the three-argument overload.
        /// </summary>
        public override ResultBag ExecuteSpReader()
        {
            return ExecuteSpReader(this.Command,null,AutoCloseConnection);
        }
        public override ResultBag ExecuteSpReader(bool AutoClose)
        {
            return ExecuteSpReader(this.Command,null,AutoClose);
        }
        public override ResultBag ExecuteSpReader(string SPName)
        {
            return ExecuteSpReader(SPName,null,AutoCloseConnection);
        }
        public override ResultBag ExecuteSpReader(string SPName, bool AutoClose)
        {
            return ExecuteSpReader(SPName,null,AutoClose);
        }
        public override ResultBag ExecuteSpReader(string SPName, ParameterBag Parameters)
        {
            return ExecuteSpReader(SPName,Parameters,AutoCloseConnection);
        }
        /// <summary>
        /// Lock is paired with a Free on each way out: the empty-name throw, the catch, and the
        /// normal return.
        /// </summary>
        public override ResultBag ExecuteSpReader(string SPName, ParameterBag Parameters, bool AutoClose)
        {
            Lock();

            var currentSqlCommand = new OleDbCommand();
            currentSqlCommand.CommandType = CommandType.StoredProcedure;

            DataSet ds;

            //Chech if SP Name is given or not?
            if (SPName == "")
            {
                // Only the empty string is rejected here; a null name is not caught by this check.
                Exception e = new Exception();
                e.Source = String.Format("Sql Stored Procedure Name Not Given or not implemented.");
                Free();
                throw e;
            }

            currentSqlCommand.CommandText = SPName;
            //Check if parameters are given or not?
            if (Parameters != null && Parameters.ParameterSet.Count > 0)
            {
                // AddWithValue infers each parameter's OleDbType from the runtime type of
                // ParameterValue.
                foreach (ParameterContainer p in Parameters.ParameterSet)
                {
                    // A null entry is still added, without a name, so it keeps its slot in the
                    // positional list and the later parameters do not shift by one. Its value is
                    // DBNull.Value, because OLE DB sends a null Value as "use the default".
                    if (p.IsNull)
                        currentSqlCommand.Parameters.Add(new OleDbParameter { Value = DBNull.Value });
                    else
                        currentSqlCommand.Parameters.AddWithValue(p.ParameterName, p.ParameterValue);
                }
            }

            ds = new DataSet();


            try
            {
                // The connection is opened inside the try, so an open failure takes the same
                // logging and throw path as an execution failure.
                if (DbConnectionBuilder.Connection.State != ConnectionState.Open)
                    DbConnectionBuilder.OpenConnection();

                // The cast gives null if the builder's connection is not an OleDbConnection; the
                // transaction cast likewise gives null when no transaction is running, and the
                // command then runs outside any transaction.
                currentSqlCommand.Connection = DbConnectionBuilder.Connection as OleDbConnection;
                // A command on a connection with a pending transaction must carry that transaction.
                currentSqlCommand.Transaction = STransaction as OleDbTransaction;

              
                // Fill leaves an already open connection open, so after opening it above the
                // connection outlives Fill and only the AutoClose step below closes it.
                var da = new OleDbDataAdapter(currentSqlCommand);
                da.Fill(ds);
                da.Dispose();
            } 
            catch (Exception ex)
            {
                if (ex != null && ex.Message != null)
                    FileLogger.SaveExceptionLog(ex, SPName);

                //Get pure error message.
                var cleanErrMsg = ex.Message.TrimEnd().TrimStart();

                FileLogger.SaveExceptionLog(ex, SPName);

                // As in ExecuteSpNonReader, the connection is closed and Free is called before the
                // failure is thrown, so it is not returned as an empty DataSet.
                if (currentSqlCommand.Connection != null)
                    currentSqlCommand.Connection.Close();
                Free();
                // The new exception carries only the original message, placed in Source; Message
                // keeps its default text, so callers read the error from Source.
                Exception ode = new Exception();
                ode.Source = String.Format("There is an error while connection open or execute operation. Inner Exception Message: {0}", ex.Message);
                throw ode;
            }
            // This close runs only on success and only when AutoClose is set; the catch above
            // closes the connection regardless of AutoClose.
            if (DbConnectionBuilder.Connection.State == ConnectionState.Open && AutoClose)
            {
                DbConnectionBuilder.Close();
            }

            Free();
            // IsValid is not set here, unlike in the text reader; a failed run never reaches this
            // line because it throws.
            return new ResultBag { ResultTable = ds };
        }
        public override void ExecuteSpNonReader()
        {
            ExecuteSpNonReader(this.Command,null,AutoCloseConnection);
        }
        public override void ExecuteSpNonReader(bool AutoClose)
        {
            ExecuteSpNonReader(this.Command,null,AutoClose);

        }
        public override void ExecuteSpNonReader(string SPName)
        {
            ExecuteSpNonReader(SPName,null,AutoCloseConnection);
        }
        public override void ExecuteSpNonReader(string SPName, bool AutoClose)
        {
            ExecuteSpNonReader(SPName,null,AutoClose);
        }
        public override void ExecuteSpNonReader(string SPName, ParameterBag Parameters)
        {
            ExecuteSpNonReader(SPName,Parameters,AutoCloseConnection);

        }
        /// <summary>
        /// Same flow as ExecuteSpReader, but it runs ExecuteNonQuery, discards the affected-row
        /// count and returns nothing.
        /// </summary>
        public override void ExecuteSpNonReader(string SPName, ParameterBag Parameters, bool AutoClose)
        {
            Lock();

            var currentSqlCommand = new OleDbCommand();
            currentSqlCommand.CommandType = CommandType.StoredProcedure;


            //Chech if SP Name is given or not?
            if (SPName == "")
            {
                Exception e = new Exception();
                e.Source = String.Format("Sql Stored Procedure Name Not Given or not implemented.");
                Free();
                throw e;
            }

            //Check if parameters are given or not?
            if (Parameters != null && Parameters.ParameterSet.Count > 0)
            {
                foreach (ParameterContainer p in Parameters.ParameterSet)
                {
                    if (p.IsNull)
                        currentSqlCommand.Parameters.Add(new OleDbParameter { Value = DBNull.Value });
                    else
                        currentSqlCommand.Parameters.AddWithValue(p.ParameterName, p.ParameterValue);

                }
            }

            // A null name becomes an empty CommandText, since the check above only catches the
            // empty string.
            currentSqlCommand.CommandText = SPName ?? "";


            try
            {
                if (DbConnectionBuilder.Connection.State != ConnectionState.Open)
                    DbConnectionBuilder.OpenConnection();

                currentSqlCommand.Connection = DbConnectionBuilder.Connection as OleDbConnection;
                currentSqlCommand.Transaction = STransaction as OleDbTransaction;

                currentSqlCommand.ExecuteNonQuery();


                // The command is disposed only on success. Dispose clears its Connection, so the
                // close step below closes the builder's connection.
                currentSqlCommand.Dispose();

            }
            catch (Exception ex)
            {
                // If the open failed, the command has no connection yet and nothing is closed.
                // Otherwise the connection is closed whatever AutoClose is, and closing rolls back
                // any transaction pending on it.
                if (currentSqlCommand.Connection != null)
                    currentSqlCommand.Connection.Close();
                Free();
                FileLogger.SaveLogs(String.Format("There is an error while connection open or execute operation. Inner Exception Message: {0}", ex.Message), SPName);
                Exception ode = new Exception();
                ode.Source = String.Format("There is an error while connection open or execute operation. Inner Exception Message: {0}", ex.Message);
                throw ode;

            }

            if (AutoClose)
                DbConnectionBuilder.Connection.Close();

            Free();
        }
        #endregion

        #region CommandExecute
        /// <summary>
        /// These overloads pass throwException false unless it is given, so by default a failed
        /// query is not thrown.
        /// </summary>
        public override ResultBag ExecuteReaderCommand()
        {
            return ExecuteReaderCommand(this.Command, AutoCloseConnection, false);
        }
        public override ResultBag ExecuteReaderCommand(bool autoClose)
        {
            return ExecuteReaderCommand(this.Command, autoClose, false);
        }
        public override ResultBag ExecuteReaderCommand(string commandString, bool throwException = false)
        {
            return ExecuteReaderCommand(commandString, AutoCloseConnection, throwException);
        }
        public override ResultBag ExecuteReaderCommand(string commandString, bool autoClose, bool throwException)
        {
            return ExecuteReaderCommand(commandString, autoClose, null, throwException);            
        }
        /// <summary>
        /// Unlike the stored-procedure paths, a failure here does not close the connection in the
        /// catch; only the autoClose step after it does, and that step runs both on success and on
        /// a failure that is not thrown.
        /// </summary>
        public override ResultBag ExecuteReaderCommand(string commandString, bool autoClose, List<DbParameter> sParams, bool throwException)
        {
            Lock();
            
            var currentSqlCommand = new OleDbCommand();
            currentSqlCommand.CommandType = CommandType.Text;

            DataSet ds;
            OleDbDataAdapter da;

            //Check if command string is given or not?
            if (commandString == "")
            {
                Exception e = new Exception();
                e.Source = String.Format("Command String Not Given or not implemented.");
                Free();
                throw e;
            }

            currentSqlCommand.CommandText = commandString;


            if (sParams != null && sParams.Count != 0)
            {
                // Each entry must be an OleDbParameter, because foreach casts it. OLE DB text
                // commands bind parameters to the ? markers by position, so the list order must
                // match their order in the text.
                foreach (OleDbParameter sqlParameter in sParams)
                {
                    currentSqlCommand.Parameters.Add(sqlParameter);   
                }
            }

            ds = new DataSet();
            ResultBag rBag = new ResultBag { IsValid = true };
            // The adapter is built before the command has a connection, but it holds the same
            // command object, so the Connection and Transaction set inside the try are what Fill
            // uses.
            da = new OleDbDataAdapter(currentSqlCommand);

            try
            {
                if (DbConnectionBuilder.Connection.State != ConnectionState.Open)
                    DbConnectionBuilder.OpenConnection();

                currentSqlCommand.Connection = DbConnectionBuilder.Connection as OleDbConnection;
                currentSqlCommand.Transaction = STransaction as OleDbTransaction;

                da.Fill(ds);
                da.Dispose();
            }
            catch (Exception err)
            {
                //Get pure error message.
                var cleanErrMsg = err.Message.TrimEnd().TrimStart();

                Free();
                FileLogger.SaveLogs(String.Format("There is an error while connection open or execute operation. Inner Exception Message: {0}\n\n SQL COMMAND: \n {1}", err.Message, commandString), "");
                // The failure is reported through IsValid and ErrorMessage, or thrown when
                // throwException is true.
                rBag.IsValid = false;
                rBag.ErrorMessage = String.Format("There is an error while connection open or execute operation. Inner Exception Message: {0}", err.Message);
                if (throwException)
                {
                    Exception e = new Exception();
                    e.Source = rBag.ErrorMessage;
                    throw e;
                }
            }
            if (autoClose)
                DbConnectionBuilder.Close();

            Free();
            // On a failure that is not thrown, the DataSet created above is still attached and
            // returned alongside IsValid false.
            rBag.ResultTable = ds;
            return rBag;
        }

        public override void ExecuteCommandNonReader()
        {
            ExecuteCommandNonReader(this.Command, AutoCloseConnection, false);
        }

        public override void ExecuteCommandNonReader(bool autoClose)
        {
            ExecuteCommandNonReader(this.Command, autoClose, false);
        }

        public override void ExecuteCommandNonReader(string commandString, bool throwException = false)
        {
            ExecuteCommandNonReader(commandString, AutoCloseConnection, throwException);
        }

        public override void ExecuteCommandNonReader(string commandString, bool autoClose, bool throwException)
        {
            ExecuteCommandNonReader(commandString, autoClose, null, throwException);
        }

        /// <summary>
        /// Same flow as the text reader but without an adapter. Because the method returns nothing,
        /// a failure that is not thrown leaves the caller no sign beyond the log.
        /// </summary>
        public override void ExecuteCommandNonReader(string commandString, bool autoClose, List<DbParameter> sParams, bool throwException)
        {
            Lock();

            var currentSqlCommand = new OleDbCommand();
            currentSqlCommand.CommandType = CommandType.Text;


            //Check if command string is given or not?
            if (commandString == "")
            {
                Exception e = new Exception();
                e.Source = String.Format("Command String Not Given or not implemented.");
                Free();
                throw e;
            }


            if (sParams != null && sParams.Count != 0)
            {
                foreach (OleDbParameter sqlParameter in sParams)
                {
                    currentSqlCommand.Parameters.Add(sqlParameter);
                }
            }

            currentSqlCommand.CommandText = commandString;
 
            try
            {
                if (DbConnectionBuilder.Connection.State != ConnectionState.Open)
                    DbConnectionBuilder.OpenConnection();

                currentSqlCommand.Connection = DbConnectionBuilder.Connection as OleDbConnection;
                currentSqlCommand.Transaction = STransaction as OleDbTransaction;

                // The affected-row count is discarded.
                currentSqlCommand.ExecuteNonQuery();

                currentSqlCommand.Dispose();
            }
            catch (Exception err)
            {
                Free();
                // A failure is logged, and thrown only when throwException is true.
                FileLogger.SaveLogs(String.Format("There is an error while connection open or execute operation. Inner Exception Message: {0}\n\n SQL COMMAND: \n {1}", err.Message, commandString), "");
                if (throwException)
                {
                    Exception e = new Exception();
                    e.Source = String.Format("There is an error while connection open or execute operation. Inner Exception Message: {0}", err.Message);
                    throw e;
                }
            }
            if (autoClose)
                DbConnectionBuilder.Close();

            Free();
        }

        #endregion
        #region Transaction
        /// <summary>
        /// Opens through the connection directly rather than OpenConnection. It then sets
        /// AutoCloseConnection false so that the overloads using the default do not close the
        /// connection mid-way, which would roll the transaction back. Overloads given autoClose
        /// true still close it.
        /// </summary>
        public override void BeginTransaction()
        {
            if (DbConnectionBuilder.Connection.State != ConnectionState.Open)
                DbConnectionBuilder.Connection.Open();

            STransaction = DbConnectionBuilder.Connection.BeginTransaction();
            AutoCloseConnection = false;
        }
        /// <summary>
        /// Rollback and Commit both need BeginTransaction first; neither clears STransaction or
        /// restores AutoCloseConnection.
        /// </summary>
        public override void RollBackTransaction()
        {
            if (STransaction == null)
            {
                Exception e = new Exception();
                e.Source = String.Format("Transaction Not Started.");
                throw e;
            }
            STransaction.Rollback();
        }
        public override void CommitTransaction()
        {
            if (STransaction == null)
            {
                Exception e = new Exception();
                e.Source = String.Format("Transaction Not Started.");
                throw e;
            }

            STransaction.Commit();
        } 
        #endregion

        /// <summary>
        /// Uses the type's short Name as the table name and appends the filter text. For example, a
        /// type named Customer with QueryText "Id = ?" gives "SELECT * FROM Customer WHERE Id = ?".
        /// QueryText must be non-empty, or the text ends in WHERE. The method always closes the
        /// connection afterwards, and a failed query comes back with IsValid false instead of being
        /// thrown.
        /// </summary>
        public override ResultBag BulkSelect(Type objectType, Business.DBExecuter.DBHelpers.SqlFilter sFilter)
        {
            string commandText = String.Format("SELECT * FROM {0} WHERE ", objectType.Name);
            commandText += sFilter.QueryText;

            // Sets the inherited CommandType property; ExecuteReaderCommand sets the type on its
            // own command, so this does not change the query that runs.
            CommandType = CommandType.Text;


            return ExecuteReaderCommand(commandText, true, sFilter.QueryParams, false);
        }
    }
}
