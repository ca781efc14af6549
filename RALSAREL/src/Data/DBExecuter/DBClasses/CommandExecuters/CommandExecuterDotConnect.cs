/*
 * Runs PostgreSQL stored procedures and text SQL through Devart PgSqlCommand objects over the
 * single connection kept by a ConnectionBuilderDotConnect. Each group of overloads narrows to one
 * full-argument method, taking missing arguments from Command and AutoCloseConnection.
 * ExecuteSpReader fills a DataSet, ExecuteSpDataReader returns a live PgSqlDataReader, and
 * ExecuteSpNonReader discards results, while ExecuteReaderCommand and ExecuteCommandNonReader
 * handle text SQL. Apart from the data reader path, the full methods call Lock, build a fresh
 * command, and open the connection if it is closed. They then execute, close the connection when
 * AutoCloseConnection is set, and call Free. Failures are logged through FileLogger and then
 * either rethrown as new exceptions or reported in the ResultBag.
 */
using RALSAREL.Business.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBClasses.ConnectionBuilders;
using RALSAREL.Data.DBExecuter.DBHelpers;
using static RALSAREL.Data.DBExecuter.DBHelpers.DBEnums;
using RALSAREL.Data.DBExecuter.Logger;
using RALSAREL.Data.Exceptions;
using Devart.Data.PostgreSql;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace RALSAREL.Data.DBExecuter.DBClasses.CommandExecuters
{
    public class CommandExecuterDotConnect : CommandExecuterBase
    {
        #region c'tor(s)

        /// <summary>
        /// Without a connection string AutoCloseConnection is false, so after each completed call
        /// the connection stays open until CloseConnection.
        /// </summary>
        public CommandExecuterDotConnect()
        {
            CreateConnection();
            AutoCloseConnection = false;
        }
        /// <summary>
        /// With a connection string AutoCloseConnection is true, so each completed call closes the
        /// connection and the next call reopens it.
        /// </summary>
        public CommandExecuterDotConnect(string sqlConnectionString)
        {
            CreateConnection(sqlConnectionString);
            AutoCloseConnection = true;
        }
        #endregion

        #region CreateConnection

        /// <summary>
        /// Sealed because the constructors call it; an override in a subclass would run before that
        /// subclass's own constructor body.
        /// </summary>
        public sealed override void CreateConnection()
        {
            DbConnectionBuilder = new ConnectionBuilderDotConnect();
            // The execute methods build their own PgSqlCommand on every call rather than using
            // this one.
            CurrentSqlCommand = new PgSqlCommand();
        }

        public sealed override void CreateConnection(string sqlConnectionString)
        {
            DbConnectionBuilder = new ConnectionBuilderDotConnect(sqlConnectionString);
            CurrentSqlCommand = new PgSqlCommand();
        }
        /// <summary>
        /// Not sealed and not called by a constructor; unlike the other two overloads, it also sets
        /// AutoCloseConnection.
        /// </summary>
        public override void CreateConnection(bool autoClose)
        {
            DbConnectionBuilder = new ConnectionBuilderDotConnect();
            CurrentSqlCommand = new PgSqlCommand();
            AutoCloseConnection = autoClose;
        }
        #endregion

        #region CloseConnection

        /// <summary>
        /// Returns false only when Close throws; a null or already closed connection counts as
        /// success.
        /// </summary>
        public override bool CloseConnection()
        {
            try
            {
                if (DbConnectionBuilder.Connection != null && DbConnectionBuilder.Connection.State == ConnectionState.Open)
                    DbConnectionBuilder.Connection.Close();

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion

        #region Fields

        /// <summary>
        /// Only the CreateConnection overloads assign it, because the setter is private.
        /// </summary>
        public PgSqlCommand CurrentSqlCommand { get; private set; }

        #endregion

        #region ExecuteSpReader

        /// <summary>
        /// The shorter overloads pass Command as the procedure name, null parameters, and either
        /// AutoCloseConnection or the given flag.
        /// </summary>
        public override ResultBag ExecuteSpReader()
        {
            return ExecuteSpReader(Command, null, AutoCloseConnection);
        }

        public override ResultBag ExecuteSpReader(bool AutoClose)
        {
            return ExecuteSpReader(Command, null, AutoClose);
        }

        public override ResultBag ExecuteSpReader(string SPName)
        {
            return ExecuteSpReader(SPName, null, AutoCloseConnection);
        }

        public override ResultBag ExecuteSpReader(string SPName, bool AutoClose)
        {
            return ExecuteSpReader(SPName, null, AutoClose);
        }

        public override ResultBag ExecuteSpReader(string SPName, ParameterBag Parameters)
        {
            return ExecuteSpReader(SPName, Parameters, AutoCloseConnection);
        }

        /// <summary>
        /// Reads the whole result through PgSqlDataAdapter.Fill, so every returned row is in memory
        /// before the method returns.
        /// </summary>
        public override ResultBag ExecuteSpReader(string SPName, ParameterBag Parameters, bool AutoClose)
        {
            // Lock sets InUse; the empty-name check, the catch block and the normal end each call
            // Free.
            Lock();
            PgSqlCommand cmd = new PgSqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            // Only the empty string is rejected here; a null name is not caught by this check, and
            // concatenation below turns it into two quote characters.
            if (SPName == "")
            {
                // The description is carried in Source; Message keeps the default text of
                // Exception.
                Exception exc = new Exception();
                exc.Source = "Sql Stored Procedure Name Not Given or not implemented.";
                Free();
                throw exc;
            }
            // Quoting keeps the name's case, because PostgreSQL folds unquoted identifiers to
            // lower case; for example GetUser is sent as "GetUser" instead of being read as
            // getuser.
            cmd.CommandText = "\"" + SPName + "\"";

            if (Parameters != null && Parameters.ParameterSet.Count > 0)
            {
                foreach (ParameterContainer pnc in Parameters.ParameterSet)
                {
                    // IsNull entries skip ParameterValue entirely, so a null value is never
                    // inspected; the added parameter has a null value and no name.
                    if (pnc.IsNull)
                    {
                        cmd.Parameters.Add(new PgSqlParameter() { Value = null, PgSqlValue = null });
                        continue;
                    }

                    // Strings implement IEnumerable too, so they are excluded first. An int[] or a
                    // List<string> goes to ParameterConverter as an array parameter, while a
                    // string "abc" or an int 5 is added by name through AddWithValue.
                    if ((pnc.ParameterValue.GetType() != typeof(string)) && pnc.ParameterValue is IEnumerable)
                    {
                        cmd.Parameters.Add(ParameterConverter.GetArrayParameter(pnc));
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue(pnc.ParameterName, pnc.ParameterValue);
                    }
                }
            }

            DataSet ds = new DataSet();
            try
            {
                // Opening only when needed lets a connection left open by an earlier call or a
                // transaction be reused.
                if (DbConnectionBuilder.Connection.State != ConnectionState.Open)
                {
                    DbConnectionBuilder.OpenConnection();
                }
                // The as-cast yields null if the builder holds any other IDbConnection type.
                cmd.Connection = DbConnectionBuilder.Connection as PgSqlConnection;
                PgSqlDataAdapter da = new PgSqlDataAdapter(cmd);
                // DbDataAdapter.Fill leaves an already open connection open, so closing is decided
                // below by AutoCloseConnection.
                da.Fill(ds);
                da.Dispose();
            }
            catch (Exception ex)
            {
                // Logs the exception, then its inner exception, then a summary line whose own
                // failure is caught so it cannot replace the original error.
                if (ex.Message != null)
                {
                    FileLogger.SaveExceptionLog(ex, SPName);
                    if (ex.InnerException != null)
                    {
                        FileLogger.SaveExceptionLog(ex.InnerException, SPName);
                    }

                    try
                    {
                        FileLogger.SaveLogs(string.Format("ExecuteReaderCommand - There is an error while connection open or execute operation. Source Message: {0}\n\n SPName: \n {1}", ex.Source, SPName), "");
                    }
                    catch (Exception) { }
                }
                Free();
                // Closes through the builder only if the command got a connection that is still
                // open; a failed close is logged, not thrown.
                if (cmd.Connection != null && cmd.Connection.State == ConnectionState.Open)
                {
                    try
                    {
                        DbConnectionBuilder.Close();
                    }
                    catch (Exception _errEx)
                    {
                        FileLogger.SaveExceptionLog(_errEx, SPName);
                    }
                }
                // The caller receives a new Exception with the wrapped text in Source and the raw
                // message in HelpLink; the original is not attached as its inner exception.
                if (ex.Message != null)
                {
                    FileLogger.SaveExceptionLog(ex, SPName);
                    Exception exc = new Exception();
                    exc.Source = string.Format("There is an error while connection open or execute operation. Inner Exception Message: {0}", ex.Message);
                    exc.HelpLink = ex.Message;
                    throw exc;
                }
            }

            // The close decision reads the AutoCloseConnection property.
            if (DbConnectionBuilder.Connection.State == ConnectionState.Open && AutoCloseConnection)
            {
                DbConnectionBuilder.Close();
            }
            Free();
            // Only ResultTable is set and IsValid keeps its default false, so callers test
            // HasValue for rows.
            return new ResultBag()
            {
                ResultTable = ds
            };
        }

        /// <summary>
        /// Same forwarding as the base overloads; each ends in the three-argument override below.
        /// </summary>
        public override ResultBag ExecuteSpDataReader()
        {
            return ExecuteSpDataReader(Command, null, AutoCloseConnection);
        }

        public override ResultBag ExecuteSpDataReader(bool autoClose)
        {
            return ExecuteSpDataReader(Command, null, autoClose);
        }

        public override ResultBag ExecuteSpDataReader(string spName)
        {
            return ExecuteSpDataReader(spName, null, AutoCloseConnection);
        }

        public override ResultBag ExecuteSpDataReader(string spName, bool autoClose)
        {
            return ExecuteSpDataReader(spName, null, autoClose);
        }

        public override ResultBag ExecuteSpDataReader(string spName, ParameterBag parameters)
        {
            return ExecuteSpDataReader(spName, parameters, AutoCloseConnection);
        }

        /// <summary>
        /// Unlike ExecuteSpReader, this returns the live PgSqlDataReader, so the caller reads the
        /// rows while the connection is in use.
        /// </summary>
        public override ResultBag ExecuteSpDataReader(string spName, ParameterBag parameters, bool autoClose)
        {
            Lock();
            PgSqlCommand cmd = new PgSqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            DataSet ds;


            if (spName == "")
            {
                Exception exc = new Exception();
                exc.Source = string.Format("Sql Stored Procedure Name Not Given or not implemented.");
                Free();
                throw exc;
            }
            cmd.CommandText = "\"" + spName + "\"";

            if (parameters != null && parameters.ParameterSet.Count > 0)
            {
                foreach (ParameterContainer pnc in parameters.ParameterSet)
                {
                    if (pnc.IsNull)
                    {
                        cmd.Parameters.Add(new PgSqlParameter() { Value = null, PgSqlValue = null });
                        continue;
                    }

                    if ((pnc.ParameterValue.GetType() != typeof(string)) && pnc.ParameterValue is IEnumerable)
                    {
                        cmd.Parameters.Add(ParameterConverter.GetArrayParameter(pnc));
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue(pnc.ParameterName, pnc.ParameterValue);
                    }
                }
            }
            ds = new DataSet();
            try
            {
                if (DbConnectionBuilder.Connection.State != ConnectionState.Open)
                {
                    DbConnectionBuilder.OpenConnection();
                }
                cmd.Connection = DbConnectionBuilder.Connection as PgSqlConnection;
                // No close step follows, because the returned reader still needs the connection
                // open; ResultBag.Dispose closes the reader.
                PgSqlDataReader reader = cmd.ExecuteReader();
                return new ResultBag()
                {
                    ResultTableReader = reader
                };
            }
            catch (Exception ex)
            {
                // Same logging and rethrow sequence as ExecuteSpReader, except that a failed close
                // is ignored instead of logged.
                if (ex != null && ex.Message != null)
                {
                    FileLogger.SaveExceptionLog(ex, spName);
                    if (ex.InnerException != null)
                    {
                        FileLogger.SaveExceptionLog(ex.InnerException, spName);
                    }

                    try
                    {
                        FileLogger.SaveLogs(string.Format("ExecuteReaderCommand - There is an error while connection open or execute operation. Source Message: {0}\n\n SPName: \n {1}", ex.Source, spName), "");
                    }
                    catch (Exception) { }
                }
                Free();
                if (cmd.Connection != null && cmd.Connection.State == ConnectionState.Open)
                {
                    try
                    {
                        DbConnectionBuilder.Close();
                    }
                    catch (Exception)
                    {
                    }
                }
                if (ex != null && ex.Message != null)
                {
                    FileLogger.SaveExceptionLog(ex, spName);
                    Exception exc = new Exception();
                    exc.Source = string.Format("There is an error while connection open or execute operation. Inner Exception Message: {0}", ex.Message);
                    exc.HelpLink = ex.Message;
                    throw exc;
                }
            }

            return new ResultBag
            {
                ResultTable = ds
            };
        }
        #endregion

        #region ExecuteSpNonReader

        /// <summary>
        /// Forwarding overloads; each ends in the full form below.
        /// </summary>
        public override void ExecuteSpNonReader()
        {
            ExecuteSpNonReader(Command, null, AutoCloseConnection);
        }

        public override void ExecuteSpNonReader(bool AutoClose)
        {
            ExecuteSpNonReader(Command, null, AutoClose);
        }

        public override void ExecuteSpNonReader(string SPName)
        {
            ExecuteSpNonReader(SPName, null, AutoCloseConnection);
        }

        public override void ExecuteSpNonReader(string SPName, bool AutoClose)
        {
            ExecuteSpNonReader(SPName, null, AutoClose);
        }

        public override void ExecuteSpNonReader(string SPName, ParameterBag Parameters)
        {
            ExecuteSpNonReader(SPName, Parameters, AutoCloseConnection);
        }

        /// <summary>
        /// Runs the procedure with ExecuteNonQuery and discards its return value, so neither rows
        /// nor the affected-row count reach the caller.
        /// </summary>
        public override void ExecuteSpNonReader(string SPName, ParameterBag Parameters, bool AutoClose)
        {
            Lock();
            PgSqlCommand cmd = new PgSqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            if (SPName == "")
            {
                Exception exc = new Exception();
                exc.Source = string.Format("Sql Stored Procedure Name Not Given or not implemented.");
                Free();
                throw exc;
            }

            if (Parameters != null && Parameters.ParameterSet.Count > 0)
            {
                foreach (ParameterContainer pnc in Parameters.ParameterSet)
                {
                    if (pnc.IsNull)
                    {
                        cmd.Parameters.Add(new PgSqlParameter() { Value = null, PgSqlValue = null });
                        continue;
                    }

                    if ((pnc.ParameterValue.GetType() != typeof(string)) && pnc.ParameterValue is IEnumerable)
                    {
                        cmd.Parameters.Add(ParameterConverter.GetArrayParameter(pnc));
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue(pnc.ParameterName, pnc.ParameterValue);
                    }
                }
            }
            // The name is used as given, without the quotes the reader methods add; a null name
            // becomes empty command text.
            cmd.CommandText = SPName ?? "";
            try
            {
                if (DbConnectionBuilder.Connection.State != ConnectionState.Open)
                {
                    DbConnectionBuilder.OpenConnection();
                }
                cmd.Connection = DbConnectionBuilder.Connection as PgSqlConnection;
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                // On failure the connection is closed directly, and the caller gets a new
                // Exception with the text in Source and no inner exception.
                if (cmd.Connection != null)
                    cmd.Connection.Close();
                Free();
                FileLogger.SaveLogs(string.Format("There is an error while connection open or execute operation. Inner Exception Message: {0}", ex.Message), SPName);

                Exception exc = new Exception();
                exc.Source = string.Format("There is an error while connection open or execute operation. Inner Exception Message: {0}", ex.Message);
                throw exc;
            }

            // The close decision reads the AutoCloseConnection property and reaches the connection
            // through the command.
            if (AutoCloseConnection)
            {
                cmd.Connection.Close();
            }
            Free();
        }
        #endregion

        #region ExecuteReaderCommand

        public override ResultBag ExecuteReaderCommand()
        {
            return ExecuteReaderCommand(Command, AutoCloseConnection);
        }

        public override ResultBag ExecuteReaderCommand(bool autoClose)
        {
            return ExecuteReaderCommand(Command, AutoCloseConnection);
        }

        /// <summary>
        /// throwException defaults to false, so a failed query returns a ResultBag with IsValid
        /// false instead of throwing.
        /// </summary>
        public override ResultBag ExecuteReaderCommand(string commandString, bool throwException = false)
        {
            return ExecuteReaderCommand(commandString, AutoCloseConnection, throwException);
        }

        public override ResultBag ExecuteReaderCommand(string commandString, bool autoClose, bool throwException)
        {
            return ExecuteReaderCommand(commandString, autoClose, null, throwException);
        }

        /// <summary>
        /// Runs text SQL and returns its rows in a DataSet; failures are reported in the result
        /// unless throwException is set.
        /// </summary>
        public override ResultBag ExecuteReaderCommand(string commandString, bool autoClose, List<DbParameter> sParams, bool throwException)
        {
            Lock();
            ResultBag res = new ResultBag();
            // IsValid starts true and is cleared only in the catch block.
            res.IsValid = true;
            PgSqlCommand cmd = new PgSqlCommand();
            cmd.CommandType = CommandType.Text;
            DataSet ds;
            PgSqlDataAdapter da;

            // The empty string is rejected even when throwException is false; null passes this
            // check and fails later inside the try.
            if (commandString == "")
            {
                Exception exc = new Exception();
                exc.Source = string.Format("Command String Not Given or not implemented.");
                Free();
                throw exc;
            }
            cmd.CommandText = commandString;

            if (sParams != null)
            {
                if (sParams.Count > 0)
                {
                    // The foreach casts each DbParameter to PgSqlParameter, so a parameter from
                    // another provider throws InvalidCastException here, outside the try.
                    foreach (PgSqlParameter item in sParams)
                    {
                        cmd.Parameters.Add(item);
                    }
                }
            }

            ds = new DataSet();
            da = new PgSqlDataAdapter(cmd);
            try
            {
                if (DbConnectionBuilder.Connection.State != ConnectionState.Open)
                {
                    DbConnectionBuilder.OpenConnection();
                }
                cmd.Connection = DbConnectionBuilder.Connection as PgSqlConnection;
                // The adapter was built over this same cmd object, so the connection and
                // UnpreparedExecute set after its creation still apply to Fill.
                cmd.UnpreparedExecute = true;
                da.Fill(ds);
                da.Dispose();
            }
            catch (Exception ex)
            {
                // The error text builds up to three parts, each also logged with the SQL: the
                // exception's message, its source, and the inner exception's message.
                string exceptionMessage = string.Empty;
                Free();
                exceptionMessage += string.Format("ExecuteReaderCommand - There is an error while connection open or execute operation. Inner Exception Message: {0}\n", ex.Message);
                FileLogger.SaveLogs(string.Format("ExecuteReaderCommand - There is an error while connection open or execute  operation. Inner Exception Message: {0}\n\n SQL COMMAND: \n {1}", ex.Message, commandString), "");
                try
                {
                    exceptionMessage += string.Format("\nExecuteReaderCommand - There is an error while connection open or execute operation. Source Message: {0}\n", ex.Source);
                    FileLogger.SaveLogs(string.Format("ExecuteReaderCommand - There is an error while connection open or execute operation. Source Message: {0}\n\n SQL COMMAND: \n {1}", ex.Source, commandString), "");
                }
                catch (Exception) { }
                if (ex.InnerException != null)
                {
                    exceptionMessage += string.Format("\nExecuteReaderCommand - There is an error while connection open or execute operation. Inner Exception Message: {0}\n", ex.InnerException.Message);
                    FileLogger.SaveLogs(string.Format("ExecuteReaderCommand - There is an error while connection open or execute operation. Inner Exception Message: {0}\n\n SQL COMMAND: \n {1}", ex.InnerException.Message, commandString), "");
                }
                // Without throwException, execution continues below and returns the empty DataSet
                // with IsValid false and ErrorMessage set; Free then runs a second time.
                res.IsValid = false;
                res.ErrorMessage = exceptionMessage;

                if (throwException)
                {
                    throw new PsqlException(exceptionMessage, ex);
                }
            }

            // Reads the AutoCloseConnection property, so after BeginTransaction has cleared it the
            // connection stays open.
            if (AutoCloseConnection)
            {
                DbConnectionBuilder.Close();
            }
            Free();
            res.ResultTable = ds;
            return res;
        }


        public override void ExecuteCommandNonReader()
        {
            ExecuteCommandNonReader(Command, AutoCloseConnection);
        }

        public override void ExecuteCommandNonReader(bool autoClose)
        {
            ExecuteCommandNonReader(Command, autoClose);
        }

        /// <summary>
        /// throwException defaults to false; failures are then only logged, and nothing is returned
        /// to signal them.
        /// </summary>
        public override void ExecuteCommandNonReader(string commandString, bool throwException = false)
        {
            ExecuteCommandNonReader(commandString, AutoCloseConnection, throwException);
        }

        public override void ExecuteCommandNonReader(string commandString, bool autoClose, bool throwException)
        {
            ExecuteCommandNonReader(commandString, autoClose, null, throwException);
        }

        /// <summary>
        /// Runs text SQL with ExecuteNonQuery; its return value is discarded.
        /// </summary>
        public override void ExecuteCommandNonReader(string commandString, bool autoClose, List<DbParameter> sParams, bool throwException)
        {
            Lock();
            PgSqlCommand cmd = new PgSqlCommand();
            cmd.CommandType = CommandType.Text;
            if (commandString == "")
            {
                Exception exc = new Exception();
                exc.Source = string.Format("Command String Not Given or not implemented.");
                Free();
                throw exc;
            }

            if (sParams != null)
            {
                if (sParams.Count > 0)
                {
                    // Same PgSqlParameter cast as in ExecuteReaderCommand, also outside the try.
                    foreach (PgSqlParameter item in sParams)
                    {
                        cmd.Parameters.Add(item);
                    }
                }
            }
            cmd.CommandText = commandString;
            try
            {
                if (DbConnectionBuilder.Connection.State != ConnectionState.Open)
                {
                    DbConnectionBuilder.OpenConnection();
                }
                cmd.Connection = DbConnectionBuilder.Connection as PgSqlConnection;
                cmd.UnpreparedExecute = true;
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                // Joins the exception's Message and Source, then appends the inner message if
                // there is one; this text is used only when throwException is set.
                string ExceptionMessage = string.Format("There is an error while connection open or execute operation. Inner Exception Message: {0} \nSource: {1}", ex.Message, ex.Source);
                Free();
                FileLogger.SaveLogs(string.Format("There is an error while connection open or execute operation. Inner Exception Message: {0}\n\n SQL COMMAND: \n {1}", ex.Message, commandString), "");
                if (ex.InnerException != null)
                {
                    ExceptionMessage += string.Format("There is an error while connection open or execute operation. Inner Exception Message: {0}", ex.InnerException.Message);

                    FileLogger.SaveLogs(string.Format("There is an error while connection open or execute operation. Inner Exception Message: {0}\n\n SQL COMMAND: \n {1}", ex.InnerException.Message, commandString), "");
                }

                // Without throwException, the failure shows only in the log, and the method still
                // runs the auto-close step and Free.
                if (throwException)
                    throw new PsqlException(ExceptionMessage, ex);
            }

            if (AutoCloseConnection)
            {
                DbConnectionBuilder.Close();
            }
            Free();
        }
        #endregion

        #region Updates on 25.08.2014

        /// <summary>
        /// Opens the shared connection if needed and starts a transaction on it; later calls on
        /// this executer run inside it. Auto-close is turned off, because closing the connection
        /// would roll the transaction back.
        /// </summary>
        public override void BeginTransaction()
        {
            if (DbConnectionBuilder.Connection.State != ConnectionState.Open)
            {
                DbConnectionBuilder.OpenConnection();
            }
            STransaction = DbConnectionBuilder.Connection.BeginTransaction();
            IsTransaction = true;
            AutoCloseConnection = false;
        }

        /// <summary>
        /// Throws a plain Exception with Source set when no transaction was started; otherwise it
        /// rolls back the one BeginTransaction stored.
        /// </summary>
        public override void RollBackTransaction()
        {
            if (STransaction != null)
            {
                STransaction.Rollback();
            }
            else
            {
                throw new Exception()
                {
                    Source = "Transaction Not Started."
                };
            }
        }

        /// <summary>
        /// Same guard as RollBackTransaction.
        /// </summary>
        public override void CommitTransaction()
        {
            if (STransaction != null)
            {
                STransaction.Commit();
            }
            else
            {
                throw new Exception()
                {
                    Source = "Transaction Not Started."
                };
            }
        }

        #endregion

        #region Added on 02.08.2017
        /// <summary>
        /// Builds SELECT * FROM &lt;type name&gt; WHERE &lt;filter text&gt;; for example, a type
        /// named Item with QueryText "id = 5" gives SELECT * FROM Item WHERE id = 5.
        /// </summary>
        public override ResultBag BulkSelect(Type objectType, SqlFilter sFilter)
        {
            string commandString = string.Format("SELECT * FROM {0} WHERE ", objectType.Name);
            commandString += sFilter.QueryText;

            // Leaves the shared CommandType set to Text for later calls; ExecuteReaderCommand
            // builds its own Text command regardless.
            CommandType = CommandType.Text;           
            // Passes autoClose true and throwException false, so a failed select returns IsValid
            // false; sFilter.QueryParams must hold PgSqlParameter items.
            return ExecuteReaderCommand(commandString, true, sFilter.QueryParams, false);

        }


        #endregion

    }
}
