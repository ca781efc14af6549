/*
 * Runs SQL Server stored procedures and text commands over the connection held by
 * DbConnectionBuilder, and returns query results as a DataSet inside a ResultBag. The short
 * overloads of each Execute method fill in the base class's Command text and AutoCloseConnection,
 * then forward to one full overload. That overload opens the connection if needed, builds a fresh
 * SqlCommand, attaches parameters and any pending STransaction, runs the command, and closes the
 * connection when autoClose is true. BeginTransaction opens the connection, stores STransaction
 * and turns AutoCloseConnection off, so later default calls keep the connection open until
 * CommitTransaction or RollBackTransaction. Most failures are thrown as new Exceptions that carry
 * their description in Source, while ExecuteReaderCommand can report them through the ResultBag
 * instead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBClasses.ConnectionBuilders;
using RALSAREL.Data.DBExecuter.DBHelpers;

using RALSAREL.Business.DBExecuter.DBHelpers;

namespace RALSAREL.Data.DBExecuter.DBClasses.CommandExecuters
{
    /// <summary>
    /// Stored-procedure, text-command and transaction operations for SQL Server. CreateConnection
    /// must have run before any Execute call, as both constructors ensure, because every path reads
    /// DbConnectionBuilder.Connection.
    /// </summary>
    public class CommandExecuterMsSql : CommandExecuterBase
    {
         /// <summary>
         /// Replaced by a new empty SqlCommand on each CreateConnection call; each Execute method
         /// builds its own local SqlCommand.
         /// </summary>
         private SqlCommand currentSqlCommand;

         /// <summary>
         /// Uses the builder's parameterless setup and makes every call that relies on
         /// AutoCloseConnection close the connection after it runs.
         /// </summary>
         public CommandExecuterMsSql()
        {
            CreateConnection();
            AutoCloseConnection = true;
        }

         /// <summary>
         /// Same as the parameterless constructor, except that the builder gets the given
         /// connection string.
         /// </summary>
         public CommandExecuterMsSql(string SqlConnectionString)
        {
            CreateConnection(SqlConnectionString);
            AutoCloseConnection = true;
        }

         public override void CreateConnection()
        {
            DbConnectionBuilder = new ConnectionBuilderMsSql();
            currentSqlCommand = new SqlCommand();
        }

         public override void CreateConnection(string sqlConnectionString)
        {
            DbConnectionBuilder = new ConnectionBuilderMsSql(sqlConnectionString);
            currentSqlCommand = new SqlCommand();
        }

         /// <summary>
         /// Passing false keeps the connection open across calls that rely on AutoCloseConnection,
         /// overriding the true that the constructors set.
         /// </summary>
         public override void CreateConnection(bool autoClose)
        {
            DbConnectionBuilder = new ConnectionBuilderMsSql();
            currentSqlCommand = new SqlCommand();
            AutoCloseConnection = autoClose;
        }

         /// <summary>
         /// Returns true both when the connection was closed and when nothing was open; it returns
         /// false only when Close threw, and that exception is discarded.
         /// </summary>
         public override bool CloseConnection()
        {
            try
            {
                if (DbConnectionBuilder.Connection != null &&
                    DbConnectionBuilder.IsConnectionOpened)
                {
                    DbConnectionBuilder.Connection.Close();
                }
                return true;
            }
            catch(Exception)
            {
                return false;
            }
        }

         /// <summary>
         /// The short overloads fill missing arguments from the base class: Command as the
         /// procedure name, no parameters, and AutoCloseConnection; all of them end in the
         /// three-argument overload.
         /// </summary>
         public override ResultBag ExecuteSpReader()
        {
            return ExecuteSpReader(Command, null, AutoCloseConnection);
        }

         public override ResultBag ExecuteSpReader(bool AutoClose)
        {
            return ExecuteSpReader( Command, null, AutoClose);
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
         /// Runs a stored procedure and loads every result set it returns into one DataSet; for
         /// example, a procedure with two SELECTs gives Tables[0] and Tables[1].
         /// </summary>
         public override ResultBag ExecuteSpReader(string SPName, ParameterBag Parameters, bool AutoClose)
        {
            if (DbConnectionBuilder.Connection != null)
            {
                if (DbConnectionBuilder.Connection.State != ConnectionState.Open)
                {
                    // A failure here escapes unwrapped and before the AutoClose handling in the
                    // catch below.
                    DbConnectionBuilder.Connection.Open();
                }
            }
            else if (DbConnectionBuilder.Connection.ConnectionString == "")
            {
                //connection hatası 
                Exception innerExc = new Exception();
                innerExc.Source = string.Format("Connection String Not Implemented For Given Execute Operation");

                throw innerExc;
            }

            SqlCommand sqlCommand = new SqlCommand();
            // The command shares the builder's connection, so closing it below closes that same
            // connection for every later call.
            sqlCommand.Connection = DbConnectionBuilder.Connection as SqlConnection;
            sqlCommand.CommandType = CommandType.StoredProcedure;

            if (SPName == "")
            {
                Exception innerExc = new Exception();
                innerExc.Source = string.Format("Sql Stored Procedure Name Not Given or not implemented.");

                throw innerExc;
            }
            sqlCommand.CommandText = SPName;
            // Like the text commands, a procedure on a connection with a pending transaction must
            // carry that transaction.
            if (STransaction != null)
            {
                sqlCommand.Transaction = STransaction as SqlTransaction;
            }

            // Each ParameterBag entry becomes a SqlParameter with only a name and value, so
            // SqlClient infers the SQL type from the value; a null or empty bag adds none.
            if (Parameters != null &&
                Parameters.ParameterSet.Count > 0)
            {
                foreach (var parameter in Parameters.ParameterSet)
                {
                    sqlCommand.Parameters.Add(
                        new SqlParameter
                        {
                            ParameterName = parameter.ParameterName,
                            Value = parameter.ParameterValue
                        }
                    );
                }
            }

            // An int parameter with ReturnValue direction receives the procedure's RETURN code
            // once Fill has read all results.
            sqlCommand
              .Parameters
              .Add("return_value", SqlDbType.Int)
              .Direction = ParameterDirection.ReturnValue;

            DataSet dataSet = new DataSet();
            SqlDataAdapter sda = new SqlDataAdapter(sqlCommand);
           
            try
            {
                // Normally already open from the check at the top. Fill leaves an already open
                // connection open, which is why AutoClose has to close it explicitly.
                if (sqlCommand.Connection.State != ConnectionState.Open)
                {
                    sqlCommand.Connection.Open();
                }
                sda.Fill(dataSet);
            }
            catch (Exception ex)
            {
                // With AutoClose the connection is closed before the failure is thrown, as on
                // success.
                if (AutoClose)
                {
                    sqlCommand.Connection.Close();
                }
                // Only ex.Message survives, placed in Source; the original exception and its stack
                // trace are not attached.
                throw new Exception
                {
                    Source = string.Format("There is an error while connection open or execute operation. Inner Exception Message: {0}",
                                ex.Message)
                };
            }

            // Without AutoClose the connection stays open for the next call, as needed during a
            // transaction.
            if (AutoClose)
            {
                sqlCommand.Connection.Close();
            }

            // Only ResultTable is set, because failures never reach this point; they are thrown
            // above.
            return new ResultBag
            {
                ResultTable = dataSet
            };
        }

         /// <summary>
         /// Mirrors the reader overloads: Command, no parameters and AutoCloseConnection fill any
         /// missing arguments.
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
         /// Same steps as ExecuteSpReader, but runs ExecuteNonQuery, adds no return-value parameter
         /// and returns nothing, so neither row counts nor RETURN codes come back to the caller.
         /// </summary>
         public override void ExecuteSpNonReader(string SPName, ParameterBag Parameters, bool AutoClose)
        {

            if (DbConnectionBuilder.Connection != null)
            {
                if (DbConnectionBuilder.Connection.State != ConnectionState.Open)
                {
                    DbConnectionBuilder.Connection.Open();
                }
            }
            else if (DbConnectionBuilder.Connection.ConnectionString == "")
            {
                //connection hatası 
                Exception innerExc = new Exception();
                innerExc.Source = string.Format("Connection String Not Implemented For Given Execute Operation");

                throw innerExc;
            }

            SqlCommand sqlCommand = new SqlCommand();
            sqlCommand.Connection = DbConnectionBuilder.Connection as SqlConnection;
            sqlCommand.CommandType = CommandType.StoredProcedure;

            if (SPName == "")
            {
                Exception innerExc = new Exception();
                innerExc.Source = string.Format("Sql Stored Procedure Name Not Given or not implemented.");

                throw innerExc;
            }
            

            if (Parameters != null &&
                Parameters.ParameterSet.Count > 0)
            {
                foreach (var parameter in Parameters.ParameterSet)
                {
                    sqlCommand.Parameters.Add(
                        new SqlParameter
                        {
                            ParameterName = parameter.ParameterName,
                            Value = parameter.ParameterValue
                        }
                    );
                }
            }

            // CommandText and the transaction are set after the parameters here; the order has no
            // effect, since nothing runs until ExecuteNonQuery.
            sqlCommand.CommandText = SPName;
            // Like the text commands, a procedure on a connection with a pending transaction must
            // carry that transaction.
            if (STransaction != null)
            {
                sqlCommand.Transaction = STransaction as SqlTransaction;
            }

            try
            {
                if (sqlCommand.Connection.State != ConnectionState.Open)
                {
                    sqlCommand.Connection.Open();
                }
                sqlCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // As in the reader, the connection is closed before the wrapped exception is
                // thrown.
                if (AutoClose)
                {
                    sqlCommand.Connection.Close();
                }
                throw new Exception
                {
                    Source = string.Format("There is an error while connection open or execute operation. Inner Exception Message: {0}",
                                ex.Message)
                };
            }

            if (AutoClose)
            {
                sqlCommand.Connection.Close();
            }

        }


         /// <summary>
         /// Command and AutoCloseConnection fill missing arguments, and throwException defaults to
         /// false, so with these overloads failures come back inside the ResultBag.
         /// </summary>
         public override ResultBag ExecuteReaderCommand()
        {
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
         /// Runs a text query, optionally parameterized, and loads every result set into a DataSet.
         /// Unlike the other Execute methods, a failure to open or execute need not throw: when
         /// throwException is false, the caller must check IsValid.
         /// </summary>
         public override ResultBag ExecuteReaderCommand(string commandString, bool autoClose, List<DbParameter> sParams, bool throwException)
        {
            if (DbConnectionBuilder.Connection != null)
            {
                try
                {
                    // Any open failure is ignored here. The open is retried inside the try below,
                    // where its error is caught and reported like an execution error.
                    DbConnectionBuilder.OpenConnection();
                }
                catch (Exception)
                {
                }
                
            }
            else if (DbConnectionBuilder.Connection.ConnectionString == "")
            {
                //connection hatası 
                Exception innerExc = new Exception();
                innerExc.Source = string.Format("Connection String Not Implemented For Given Execute Operation");

                throw innerExc;
            }

            SqlCommand sqlCommand = new SqlCommand();
            sqlCommand.Connection = DbConnectionBuilder.Connection as SqlConnection;
            sqlCommand.CommandType = CommandType.Text;

            // An empty command string throws whatever throwException holds.
            if (commandString == "")
            {      
                Exception innerExc = new Exception();
                innerExc.Source = string.Format("Command String Not Given or not implemented.");

                throw innerExc;
            }
            sqlCommand.CommandText = commandString;

            if (STransaction != null)
            {
                sqlCommand.Transaction = STransaction as SqlTransaction;
            }

            // The foreach casts each element, so every entry must be a SqlParameter or an
            // InvalidCastException results. SqlClient also rejects a SqlParameter that already
            // belongs to another command's collection.
            if (sParams != null && sParams.Count != 0)
            {
                foreach (SqlParameter param in sParams)
                {
                    sqlCommand.Parameters.Add(param);
                }
            }

            sqlCommand
              .Parameters
              .Add("return_value", SqlDbType.Int)
              .Direction = ParameterDirection.ReturnValue;

            DataSet dataSet = new DataSet();
            // IsValid starts true and is cleared only by the catch below.
            ResultBag resultBag = new ResultBag { IsValid = true };
            SqlDataAdapter sda = new SqlDataAdapter(sqlCommand);

            try
            {
                if (sqlCommand.Connection != null &&
                    sqlCommand.Connection.State != ConnectionState.Open)
                {
                    sqlCommand.Connection.Open();
                }
                 sda.Fill(dataSet);
            }
            catch (Exception ex)
            {
                // The failure is reported through IsValid and ErrorMessage, or thrown when
                // throwException is true.
                resultBag.IsValid = false;
                // For example, a query on a missing table gives IsValid false and an ErrorMessage
                // that starts with the fixed prefix and ends with SQL Server's own message text.
                resultBag.ErrorMessage = string.Format("There is an error while connection open or execute operation. Inner Exception Message: {0}", ex.Message);
                if (throwException)
                {
                    throw new Exception { Source = resultBag.ErrorMessage };
                }
            }

            // When throwException is false the catch does not leave the method, so this close runs
            // after failures as well as successes.
            if (autoClose && (sqlCommand.Connection != null))
            {
                sqlCommand.Connection.Close();
            }

            // On failure ResultTable still holds the DataSet with whatever Fill loaded before the
            // error, possibly nothing.
            resultBag.ResultTable = dataSet;
            return resultBag;
        }

         /// <summary>
         /// Same pattern as the other short overloads: Command, AutoCloseConnection and
         /// throwException false fill missing arguments.
         /// </summary>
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
         /// Runs a text command with ExecuteNonQuery and returns nothing; a failure during open or
         /// execution is always rethrown wrapped, with the message in Source.
         /// </summary>
         public override void ExecuteCommandNonReader(string commandString, bool autoClose, List<DbParameter> sParams, bool throwException)
        {
            if (DbConnectionBuilder.Connection != null)
            {
                if (DbConnectionBuilder.Connection.State != ConnectionState.Open)
                {
                    DbConnectionBuilder.Connection.Open();
                }
            }
            else if (DbConnectionBuilder.Connection.ConnectionString == "")
            {
                //connection hatası 
                Exception innerExc = new Exception();
                innerExc.Source = string.Format("Connection String Not Implemented For Given Execute Operation");

                throw innerExc;
            }

            SqlCommand sqlCommand = new SqlCommand();
            sqlCommand.Connection = DbConnectionBuilder.Connection as SqlConnection;
            sqlCommand.CommandType = CommandType.Text;

            if (commandString == "")
            {
                Exception innerExc = new Exception();
                innerExc.Source = string.Format("Command String Not Given or not implemented.");

                throw innerExc;
            }

            if (sParams != null && sParams.Count != 0)
            {
                foreach (SqlParameter param in sParams)
                {
                    sqlCommand.Parameters.Add(param);
                }
            }

            sqlCommand.CommandText = commandString;

            if (STransaction != null)
            {
                sqlCommand.Transaction = STransaction as SqlTransaction;
            }

            try
            {
                if (sqlCommand.Connection.State != ConnectionState.Open)
                {
                    sqlCommand.Connection.Open();
                }
                sqlCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception
                {
                    Source = string.Format("There is an error while connection open or execute operation. Inner Exception Message: {0}",
                                ex.Message)
                };
            }

            if (autoClose)
            {
                sqlCommand.Connection.Close();
            }
        }

         /// <summary>
         /// Opens the connection if needed and starts a transaction on it. Turning
         /// AutoCloseConnection off keeps the default overloads from closing the connection, since
         /// closing would end the transaction; an explicit autoClose argument still takes
         /// precedence.
         /// </summary>
         public override void BeginTransaction()
        {

            if (DbConnectionBuilder.Connection.State != ConnectionState.Open)
            {
                DbConnectionBuilder.Connection.Open();
            }

            // STransaction is kept so later commands can attach to it.
            STransaction = DbConnectionBuilder.Connection.BeginTransaction() as SqlTransaction;

            AutoCloseConnection = false;
        }

         /// <summary>
         /// Throws, with the text in Source, when BeginTransaction has not run; otherwise undoes
         /// the work of every command that ran with STransaction attached.
         /// </summary>
         public override void RollBackTransaction()
        {
            if (STransaction == null)
            {
                Exception innerExc = new Exception();
                innerExc.Source = string.Format("Transaction Not Started.");

                throw innerExc;
            }
            STransaction.Rollback();
        }

         /// <summary>
         /// Throws the same way when no transaction was started; otherwise makes permanent the work
         /// of every command that ran with STransaction attached.
         /// </summary>
         public override void CommitTransaction()
        {

            if (STransaction == null)
            {
                Exception innerExc = new Exception();
                innerExc.Source = string.Format("Transaction Not Started.");

                throw innerExc;
            }
            STransaction.Commit();
        }

         public override ResultBag BulkSelect(System.Type objectType, SqlFilter sFilter)
         {
             string sqlQuery = string.Format("SELECT * FROM {0} WHERE ", objectType.Name);
             sqlQuery += sFilter.QueryText;
             // Sets the base class's CommandType to Text; the query itself is passed directly
             // rather than through Command.
             CommandType = CommandType.Text;
             // Closes the connection after reading whatever AutoCloseConnection holds, and returns
             // errors in the ResultBag rather than throwing.
             return ExecuteReaderCommand(sqlQuery, true, sFilter.QueryParams, false);
         }

        
    }
}
