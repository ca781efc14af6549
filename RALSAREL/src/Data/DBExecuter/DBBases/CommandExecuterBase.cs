/*
 * Abstract base for database executers that declares connection, stored-procedure, text-command
 * and transaction operations for subclasses to implement. It also holds the state those operations
 * share: Command, CommandType, AutoCloseConnection, the InUse flag and the connection builder. The
 * ExecuteSpDataReader overloads all narrow to the three-argument form, whose default runs
 * ExecuteSpReader and wraps the filled rows in a reader. GetDataSet runs Command through
 * ExecuteReaderCommand and keeps the rows in OperationDataSet until FreeMemory disposes them.
 * Dispose only drops the ExecuterResultBag reference.
 */
using RALSAREL.Business.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace RALSAREL.Data.DBExecuter.DBBases
{
    /// <summary>
    /// InUse is changed only by Lock and Free, and the base class never calls them, so each
    /// subclass decides when the executer counts as busy.
    /// </summary>
    public abstract class CommandExecuterBase : ICommandExecuter, IDisposable
    {

        #region c'tor
        protected CommandExecuterBase()
        {

        }

        #endregion

        #region Methods

        /// Abstract Methods

        public abstract void CreateConnection();

        public abstract void CreateConnection(string sqlConnectionString);

        public abstract void CreateConnection(bool autoClose);

        public abstract bool CloseConnection();

        public abstract ResultBag BulkSelect(Type objectType, SqlFilter sFilter);

        public abstract ResultBag ExecuteSpReader();

        public abstract ResultBag ExecuteSpReader(bool AutoClose);

        public abstract ResultBag ExecuteSpReader(string SPName);

        public abstract ResultBag ExecuteSpReader(string SPName, bool AutoClose);

        public abstract ResultBag ExecuteSpReader(string SPName, ParameterBag Parameters);

        public abstract ResultBag ExecuteSpReader(string SPName, ParameterBag Parameters, bool AutoClose);

        public abstract void ExecuteSpNonReader();

        public abstract void ExecuteSpNonReader(bool AutoClose);

        public abstract void ExecuteSpNonReader(string SPName);

        public abstract void ExecuteSpNonReader(string SPName, bool AutoClose);

        public abstract void ExecuteSpNonReader(string SPName, ParameterBag Parameters);

        public abstract void ExecuteSpNonReader(string SPName, ParameterBag Parameters, bool AutoClose);

        /// <summary>
        /// The parameterless forms treat the text in Command as the procedure name, and forms
        /// without a flag use the AutoCloseConnection property.
        /// </summary>
        public virtual ResultBag ExecuteSpDataReader() { return ExecuteSpDataReader(Command, null, AutoCloseConnection); }

        public virtual ResultBag ExecuteSpDataReader(bool autoClose) { return ExecuteSpDataReader(Command, null, autoClose); }

        public virtual ResultBag ExecuteSpDataReader(string spName) { return ExecuteSpDataReader(spName, null, AutoCloseConnection); }

        public virtual ResultBag ExecuteSpDataReader(string spName, bool autoClose) { return ExecuteSpDataReader(spName, null, autoClose); }

        public virtual ResultBag ExecuteSpDataReader(string spName, ParameterBag parameters) { return ExecuteSpDataReader(spName, parameters, AutoCloseConnection); }

        /// <summary>
        /// Executers without a provider reader of their own fill the result as ExecuteSpReader does
        /// and hand out a reader over the filled rows.
        /// </summary>
        public virtual ResultBag ExecuteSpDataReader(string spName, ParameterBag parameters, bool autoClose)
        {
            // ExecuteSpReader has already filled the DataSet, so every row is in memory before the
            // reader exists, and reading it needs no open connection.
            ResultBag result = ExecuteSpReader(spName, parameters, autoClose);
            // ResultTable stays set as well, and DataSet.CreateDataReader walks its tables in
            // order, so callers can use either the reader or the tables.
            result.ResultTableReader = result.ResultTable.CreateDataReader();
            return result;
        }

        public abstract ResultBag ExecuteReaderCommand();

        public abstract ResultBag ExecuteReaderCommand(bool autoClose);

        public abstract ResultBag ExecuteReaderCommand(string commandString, bool throwException = false);

        public abstract ResultBag ExecuteReaderCommand(string commandString, bool autoClose, bool throwException);

        public abstract ResultBag ExecuteReaderCommand(string commandString, bool autoClose, List<DbParameter> sParams, bool throwException);

        public abstract void ExecuteCommandNonReader();

        public abstract void ExecuteCommandNonReader(bool autoClose);

        public abstract void ExecuteCommandNonReader(string commandString, bool throwException = false);

        public abstract void ExecuteCommandNonReader(string commandString, bool autoClose, bool throwException);

        public abstract void ExecuteCommandNonReader(string commandString, bool autoClose, List<DbParameter> sParams, bool throwException);

        public abstract void BeginTransaction();

        public abstract void RollBackTransaction();

        public abstract void CommitTransaction();

        /// <summary>
        /// Runs the text held in Command and keeps its rows in OperationDataSet until FreeMemory.
        /// </summary>
        public virtual DataSet GetDataSet()
        {
            // Passes throwException false, so with CommandExecuterDotConnect a failed query yields
            // an empty DataSet rather than an exception.
            OperationDataSet = ExecuteReaderCommand(Command, AutoCloseConnection, false).ResultTable;
            return OperationDataSet;
        }

        /// <summary>
        /// Gets Or Sets InUse
        /// </summary>
        public bool InUse { get; set; }

        /// <summary>
        /// Locks Execute Interface
        /// </summary>
        public void Lock() { InUse = true; }


        /// <summary>
        /// Frees Execute Interfece From To Be InUse
        /// </summary>
        public void Free() { InUse = false; }

        #endregion

        #region Properties
        /// <summary>
        /// Connection STRING And Some Info That Is Related To It
        /// </summary>
        public IConnectionBuilder DbConnectionBuilder { get; set; }

        /// <summary>
        /// Used by overloads that take no close flag; the DotConnect constructors set it false
        /// without a connection string and true with one, and BeginTransaction clears it.
        /// </summary>
        public bool AutoCloseConnection { get; set; }

        /// <summary>
        /// Gets And Sets SQL Command For Reader CommandType.Text Methods
        /// </summary>
        public CommandType CommandType { get; set; }

        /// <summary>
        /// Gets And Sets SQL Command For Reader CommandType.Text Methods
        /// </summary>
        public string Command { get; set; }

        /// <summary>
        /// Gets Or Sets Transaction
        /// </summary>
        public bool IsTransaction { get; set; }
        #endregion

        /// <summary>
        /// Nothing in this class fills it; Dispose only sets it to null.
        /// </summary>
        public ResultBag ExecuterResultBag { get; set; }

        /// <summary>
        /// Releases nothing else: the connection, transaction and OperationDataSet are left as they
        /// are, so CloseConnection and FreeMemory need their own calls.
        /// </summary>
        public void Dispose()
        {
            ExecuterResultBag = null;
        }

        /// <summary>
        /// Assigned by BeginTransaction in the DotConnect executer, whose commit and rollback throw
        /// while it is null.
        /// </summary>
        public IDbTransaction STransaction { get; set; }

        /// <summary>
        /// Filled by GetDataSet; call that before FreeMemory, which dereferences this field to
        /// dispose the DataSet.
        /// </summary>
        public DataSet OperationDataSet;
        public void FreeMemory()
        {
            OperationDataSet.Dispose();
        }
    }

}
