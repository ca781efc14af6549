/*
 * Runs stored procedures and plain SQL text against a database through MySql.Data client objects,
 * using the connection held by a ConnectionBuilderMySql kept in DbConnectionBuilder. Each Execute
 * overload fills in defaults and forwards to one full overload per operation kind. The defaults
 * are the inherited Command text, AutoCloseConnection, no parameters, and throwException false. A
 * full overload opens the shared connection if needed, builds a fresh MySqlCommand, copies the
 * parameters, then runs it through a data adapter Fill for readers or ExecuteNonQuery for
 * non-readers, and closes the connection when autoClose is true. BeginTransaction works on that
 * same connection and turns AutoCloseConnection off, so overloads that take the default leave the
 * connection open afterwards.
 */
using System;
using System.Text;
using System.Data;
using System.Collections.Generic;
using RALSAREL.Data.DBExecuter.DBBases;
using System.Data.SqlClient;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Business.DBExecuter.DBHelpers;
using RALSAREL.Business.DBExecuter.DBClasses.ConnectionBuilders;

namespace RALSAREL.Data.DBExecuter.DBClasses.CommandExecuters
{
    /// <summary>
    /// DbConnectionBuilder, Command, AutoCloseConnection, STransaction and CommandType are used
    /// here without being declared in this class, so they come from CommandExecuterBase or its
    /// ancestors.
    /// </summary>
    public class CommandExecuterMySql : CommandExecuterBase
    {
        /// <summary>
        /// Every CreateConnection overload replaces this with a new SqlCommand, but the execute
        /// methods build their own MySqlCommand for each call instead.
        /// </summary>
        private SqlCommand currentSqlCommand = null;

        public CommandExecuterMySql()
        {
            // The builder is created with its default connection settings; auto-close is switched
            // on afterwards, so each call closes the connection unless told otherwise.
            CreateConnection();
            AutoCloseConnection = true;
        }

        public CommandExecuterMySql(string SqlConnectionString)
        {
            // The given string goes to the builder; as in the default constructor,
            // AutoCloseConnection is set after CreateConnection, so it ends up true.
            CreateConnection(SqlConnectionString);
            AutoCloseConnection = true;
        }

        public override void CreateConnection()
        {
            DbConnectionBuilder = new ConnectionBuilderMySql();
            currentSqlCommand = new SqlCommand();
        }

        public override void CreateConnection(string sqlConnectionString)
        {
            DbConnectionBuilder = new ConnectionBuilderMySql(sqlConnectionString);
            currentSqlCommand = new SqlCommand();
        }

        /// <summary>
        /// Unlike the other two overloads, this one also sets AutoCloseConnection, letting a caller
        /// keep the connection open across several calls.
        /// </summary>
        public override void CreateConnection(bool autoClose)
        {
            DbConnectionBuilder = new ConnectionBuilderMySql();
            currentSqlCommand = new SqlCommand();
            AutoCloseConnection = autoClose;
        }

        /// <summary>
        /// Closes only when a connection exists and the builder reports it open; returns true when
        /// there was nothing to close, and false only when Close itself throws.
        /// </summary>
        public override bool CloseConnection()
        {
            try
            {
                if (DbConnectionBuilder.Connection != null && DbConnectionBuilder.IsConnectionOpened)
                {
                    DbConnectionBuilder.Connection.Close();
                }
                return true;
            }
            catch (Exception exc)
            {
                return false;
            }
        }

        public override ResultBag ExecuteSpReader()
        {
            // With no name given, the inherited Command value is used as the stored procedure
            // name.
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
        /// The full stored-procedure reader: opens the connection, builds a StoredProcedure command
        /// named SPName, adds the parameters, fills a DataSet and wraps it in a ResultBag.
        /// </summary>
        public override ResultBag ExecuteSpReader(string SPName, ParameterBag Parameters, bool AutoClose)
        {
            if (DbConnectionBuilder.Connection != null)
            {
                try
                {
                    // Errors from the builder's open are ignored here; the State check before Fill
                    // opens the connection again if it is still closed, and a failure there is
                    // wrapped and thrown.
                    DbConnectionBuilder.OpenConnection();
                }
                catch (Exception exc)
                {
                }
            }
            else
            {
                if (DbConnectionBuilder.Connection.ConnectionString == "")
                {
                    Exception exc = new Exception();
                    // The description is stored in Source, not Message, so callers that catch
                    // these exceptions must read Source to see it.
                    exc.Source = String.Format("Connection String Not Implemented For Given Execute Operation");
                    throw exc;
                }
            }
            MySql.Data.MySqlClient.MySqlCommand MyCommand = new MySql.Data.MySqlClient.MySqlCommand();
            // The `as` cast gives null if the builder's connection is not a MySqlConnection.
            MyCommand.Connection = DbConnectionBuilder.Connection as MySql.Data.MySqlClient.MySqlConnection;
            MyCommand.CommandType = CommandType.StoredProcedure;
            if (SPName == "")
            {
                Exception exc = new Exception();
                exc.Source = String.Format("Sql Stored Procedure Name Not Given or not implemented.");
                throw exc;
            }
            MyCommand.CommandText = SPName;
            if (Parameters != null)
            {
                if (Parameters.ParameterSet.Count > 0)
                {
                    foreach (ParameterContainer pContainer in Parameters.ParameterSet)
                    {
                        // Only name and value are copied, so the provider infers the type and the
                        // direction stays Input; for example, a container named "p_id" holding 5
                        // becomes an input parameter p_id = 5.
                        MyCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter { ParameterName = pContainer.ParameterName, Value = pContainer.ParameterValue });
                    }
                }
            }
            // Added after the caller's parameters; its value is not read back into the ResultBag.
            MyCommand.Parameters.Add("return_value", MySql.Data.MySqlClient.MySqlDbType.Int32).Direction = ParameterDirection.ReturnValue;
            //Execution

            DataSet ResultDataSet = new DataSet();
            MySql.Data.MySqlClient.MySqlDataAdapter MyDA = new MySql.Data.MySqlClient.MySqlDataAdapter(MyCommand);
            try
            {
                if (MyCommand.Connection.State != ConnectionState.Open)
                {
                    MyCommand.Connection.Open();
                }
                // Fill adds one DataTable per result set the procedure returns, named Table,
                // Table1 and so on.
                MyDA.Fill(ResultDataSet);
            }
            catch (Exception exc)

            {
                Exception ex = new Exception();
                // Only the inner exception's Message is copied into Source; the original exception
                // is not attached as InnerException.
                ex.Source = String.Format("There is an error while connection open or execute operation. Inner Exception Message: {0}", exc.Message);
                throw ex;
            }
            // Closing happens only after a successful Fill; when an exception is thrown, control
            // leaves before this point and the connection stays as it was.
            if (AutoClose)
            {
                MyCommand.Connection.Close();
            }
            ResultBag rBag = new ResultBag();
            // Only ResultTable is set here; IsValid and ErrorMessage are left at their defaults.
            rBag.ResultTable = ResultDataSet;
            return rBag;
        }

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
        /// The stored-procedure non-reader follows the same steps as the reader, but it adds no
        /// return_value parameter and sets CommandText after the parameters, which is harmless
        /// because nothing runs until ExecuteNonQuery.
        /// </summary>
        public override void ExecuteSpNonReader(string SPName, ParameterBag Parameters, bool AutoClose)
        {
            if (DbConnectionBuilder.Connection != null)
            {
                try
                {
                    DbConnectionBuilder.OpenConnection();
                }
                catch (Exception exc)
                {
                }
            }
            MySql.Data.MySqlClient.MySqlCommand MyCommand = new MySql.Data.MySqlClient.MySqlCommand();
            MyCommand.Connection = DbConnectionBuilder.Connection as MySql.Data.MySqlClient.MySqlConnection;

            MyCommand.CommandType = CommandType.StoredProcedure;
            if (SPName == "")
            {
                Exception exc = new Exception();
                exc.Source = String.Format("Sql Stored Procedure Name Not Given or not implemented.");
                throw exc;
            }
            if (Parameters != null)
            {
                if (Parameters.ParameterSet.Count > 0)
                {
                    foreach (var pContainer in Parameters.ParameterSet)
                    {
                        MyCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter { ParameterName = pContainer.ParameterName, Value = pContainer.ParameterValue });
                    }
                }
            }
            MyCommand.CommandText = SPName;

            //Execution
            try
            {
                if (MyCommand.Connection.State != ConnectionState.Open)
                {
                    MyCommand.Connection.Open();
                }
                // The affected-row count is discarded, so callers cannot tell how many rows
                // changed.
                MyCommand.ExecuteNonQuery();
            }
            catch (Exception exc)

            {
                Exception ex = new Exception();
                ex.Source = String.Format("There is an error while connection open or execute operation. Inner Exception Message: {0}", exc.Message);
                throw ex;
            }
            if (AutoClose)
            {
                MyCommand.Connection.Close();
            }
        }

        public override ResultBag ExecuteReaderCommand()
        {
            // Parameterless reader overloads run the inherited Command text and never throw on
            // execution failure; check IsValid instead.
            return ExecuteReaderCommand(Command, AutoCloseConnection, false);
        }

        public override ResultBag ExecuteReaderCommand(bool autoClose)
        {
            return ExecuteReaderCommand(Command, autoClose, false);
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
        /// The full text reader accepts any DbParameter list: items that already are MySqlParameter
        /// objects are added as they are, and any other item is copied by name, value and direction
        /// into a new MySqlParameter.
        /// </summary>
        public override ResultBag ExecuteReaderCommand(string commandString, bool autoClose, List<System.Data.Common.DbParameter> sParams, bool throwException)
        {
            if (DbConnectionBuilder.Connection != null)
            {
                try
                {
                    DbConnectionBuilder.OpenConnection();
                }
                catch (Exception exc)
                {
                }
            }
            else
            {
                if (DbConnectionBuilder.Connection.ConnectionString == "")
                {
                    Exception exc = new Exception();
                    exc.Source = String.Format("Connection String Not Implemented For Given Execute Operation");
                    throw exc;
                }
            }
            MySql.Data.MySqlClient.MySqlCommand MyCommand = new MySql.Data.MySqlClient.MySqlCommand();
            MyCommand.Connection = DbConnectionBuilder.Connection as MySql.Data.MySqlClient.MySqlConnection;

            MyCommand.CommandType = CommandType.Text;
            // A null commandString passes this check, which tests only for the empty string.
            if (commandString == "")
            {
                Exception exc = new Exception();
                exc.Source = String.Format("Command String Not Given or not implemented.");
                throw exc;
            }
            MyCommand.CommandText = commandString;

            if (sParams != null)
            {
                if (sParams.Count > 0)
                {
                    foreach (System.Data.Common.DbParameter currentSqlParam in sParams)
                    {
                        MyCommand.Parameters.Add(currentSqlParam as MySql.Data.MySqlClient.MySqlParameter ?? new MySql.Data.MySqlClient.MySqlParameter { ParameterName = currentSqlParam.ParameterName, Value = currentSqlParam.Value, Direction = currentSqlParam.Direction });
                    }
                }
            }

            // A ReturnValue parameter is added to a text command as well; its value is not read
            // back here.
            MyCommand.Parameters.Add("return_value", MySql.Data.MySqlClient.MySqlDbType.Int32).Direction = ParameterDirection.ReturnValue;



            //Execution
            DataSet ResultDataSet = new DataSet();
            ResultBag rBag = new ResultBag();
            // IsValid starts true, and only the catch block below clears it, so a ResultBag with
            // IsValid true means Fill completed.
            rBag.IsValid = true;
            MySql.Data.MySqlClient.MySqlDataAdapter MyDA = new MySql.Data.MySqlClient.MySqlDataAdapter(MyCommand);
            try
            {
                if (MyCommand.Connection.State != ConnectionState.Open)
                {
                    MyCommand.Connection.Open();
                }
                // When opening or filling fails, the error is reported through IsValid and
                // ErrorMessage, or thrown when throwException is true.
                MyDA.Fill(ResultDataSet);
            }
            catch (Exception exc)
            {
                // When throwException is false, execution carries on: the connection is closed if
                // autoClose is true, and the bag comes back holding the empty or partly filled
                // DataSet, IsValid false, and this message.
                rBag.IsValid = false;
                rBag.ErrorMessage = String.Format("There is an error while connection open or execute operation. Inner Exception Message: {0}", exc.Message);
                if (throwException)
                {
                    Exception ex = new Exception();
                    // The thrown exception carries the same text in Source that the ResultBag
                    // holds in ErrorMessage.
                    ex.Source = rBag.ErrorMessage;
                    throw ex;
                }
            }
            if (autoClose)
            {
                MyCommand.Connection.Close();
            }
            rBag.ResultTable = ResultDataSet;
            return rBag;
        }

        public override void ExecuteCommandNonReader()
        {
            ExecuteCommandNonReader(Command, AutoCloseConnection, false);
        }

        public override void ExecuteCommandNonReader(bool autoClose)
        {
            ExecuteCommandNonReader(Command, autoClose, false);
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
        /// The full text non-reader opens the connection directly instead of through the builder
        /// and without catching errors, so a failure to open here surfaces as the provider's own
        /// exception rather than a wrapped one.
        /// </summary>
        public override void ExecuteCommandNonReader(string commandString, bool autoClose, List<System.Data.Common.DbParameter> sParams, bool throwException)
        {
            if (DbConnectionBuilder.Connection != null)
            {
                if (DbConnectionBuilder.Connection.State != ConnectionState.Open)
                {
                    DbConnectionBuilder.Connection.Open();
                }
            }
            else
            {
                if (DbConnectionBuilder.Connection.ConnectionString == "")
                {
                    Exception exc = new Exception();
                    exc.Source = String.Format("Connection String Not Implemented For Given Execute Operation");
                    throw exc;
                }
            }
            MySql.Data.MySqlClient.MySqlCommand MyCommand = new MySql.Data.MySqlClient.MySqlCommand();
            MyCommand.Connection = DbConnectionBuilder.Connection as MySql.Data.MySqlClient.MySqlConnection;

            MyCommand.CommandType = CommandType.Text;
            if (commandString == "")
            {
                Exception exc = new Exception();
                exc.Source = String.Format("Command String Not Given or not implemented.");
                throw exc;
            }
            if (sParams != null)
            {
                if (sParams.Count > 0)
                {
                    foreach (System.Data.Common.DbParameter currentSqlParam in sParams)
                    {
                        MyCommand.Parameters.Add(currentSqlParam as MySql.Data.MySqlClient.MySqlParameter ?? new MySql.Data.MySqlClient.MySqlParameter { ParameterName = currentSqlParam.ParameterName, Value = currentSqlParam.Value, Direction = currentSqlParam.Direction });
                    }
                }
            }
            MyCommand.CommandText = commandString;

            //Execution
            try
            {
                if (MyCommand.Connection.State != ConnectionState.Open)
                {
                    MyCommand.Connection.Open();
                }
                // Always throws on failure, whatever throwException says; that flag is not read
                // anywhere in this overload.
                MyCommand.ExecuteNonQuery();
            }
            catch (Exception exc)
            {
                Exception ex = new Exception();
                ex.Source = String.Format("There is an error while connection open or execute operation. Inner Exception Message: {0}", exc.Message);
                throw ex;
            }
            if (autoClose)
            {
                MyCommand.Connection.Close();
            }
        }

        /// <summary>
        /// Opens the shared connection if needed and stores the new transaction in STransaction. It
        /// then sets AutoCloseConnection to false so that default-taking overloads do not close the
        /// connection mid-transaction, but calls that pass autoClose true explicitly still close
        /// it.
        /// </summary>
        public override void BeginTransaction()
        {

            if (DbConnectionBuilder.Connection.State != ConnectionState.Open)
            {
                DbConnectionBuilder.Connection.Open();
            }
            STransaction = DbConnectionBuilder.Connection.BeginTransaction();
            // The flag is not restored by commit or rollback, so after a transaction, later
            // default-taking calls keep leaving the connection open until CloseConnection is
            // called.
            AutoCloseConnection = false;
        }

        public override void RollBackTransaction()
        {
            // STransaction is never cleared in this class, so once a transaction has begun, this
            // check passes on every later call as well.
            if (STransaction == null)
            {
                Exception exc = new Exception();
                exc.Source = String.Format("Transaction Not Started.");
                throw exc;
            }
            STransaction.Rollback();
        }

        public override void CommitTransaction()
        {
            if (STransaction == null)
            {
                Exception exc = new Exception();
                exc.Source = String.Format("Transaction Not Started.");
                throw exc;
            }
            // Commit does not close the connection.
            STransaction.Commit();
        }

        public override ResultBag BulkSelect(Type objectType, SqlFilter sFilter)
        {
            string queryText = string.Format("SELECT * FROM {0} WHERE ", objectType.Name);
            // QueryText is appended straight after "WHERE ", so it must be a complete, non-empty
            // condition.
            queryText += sFilter.QueryText;

            // The full overload sets its own command type on the MySqlCommand, so this assignment
            // affects only the inherited property.
            CommandType = System.Data.CommandType.Text;

            // Because autoClose is passed as true, this closes the connection even inside a
            // transaction, and failures come back only through IsValid and ErrorMessage.
            return ExecuteReaderCommand(queryText, true, sFilter.QueryParams, false);
        }


        /// <summary>
        /// For debug issues
        /// </summary>
        /// <param name="message"></param>
        public static void SaveLogs(string message, string fileName = "")
        {
            // Any exception while creating the directory or writing the file is swallowed, so
            // logging never interrupts the caller.
            try
            {
                if (!System.IO.Directory.Exists("C:\\\\MetaLogs"))
                {
                    System.IO.Directory.CreateDirectory("C:\\\\MetaLogs");
                }

                // The name is the prefix, two underscores, then
                // year_month_day_hour_minute_second_millisecond without zero padding, followed by
                // "error.log". An empty prefix gives a name starting with "__", and the leading
                // backslash makes the path relative to the root of the current drive.
                string fileNameFull = String.Format("\\MetaLogs\\{7}__{0}_{1}_{2}_{3}_{4}_{5}_{6}error.log", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second, DateTime.Now.Millisecond, fileName);
                if (!System.IO.File.Exists(fileNameFull))
                {
                    // Create returns an open stream, which must be closed before the StreamWriter
                    // below can open the same file.
                    System.IO.File.Create(fileNameFull).Close();
                }

                // StreamWriter(path) overwrites any existing file, so two messages logged within
                // the same millisecond with the same prefix leave only the second.
                using (System.IO.StreamWriter file = new System.IO.StreamWriter(fileNameFull))
                {
                    file.WriteLine(message);
                }
            }
            catch (Exception exc)
            {
            }
        }

        /// <summary>
        /// For debug issues
        /// </summary>
        /// <param name="exc"></param>
        public static void SaveExceptionLog(Exception exc, string filePrefix = "")
        {
            // Builds the text as the message, a newline, a StackTrace marker line, then the stack
            // trace, and adds the same block for one level of inner exception, preceded by a
            // newline.
            StringBuilder errorMessage = new StringBuilder();
            errorMessage.AppendFormat("{0}{1}-----StackTrace-----{1}{2}", exc.Message, Environment.NewLine, exc.StackTrace);

            if (exc.InnerException != null)
            {
                errorMessage.AppendFormat("{1}{0}{1}-----StackTrace-----{1}{2}", exc.InnerException.Message, Environment.NewLine, exc.InnerException.StackTrace);
            }

            // filePrefix becomes the leading part of the file name in SaveLogs.
            SaveLogs(errorMessage.ToString(), filePrefix);
        }

    }
}
