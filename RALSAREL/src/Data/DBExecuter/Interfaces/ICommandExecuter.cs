/*
 * Declares the contract for running stored procedures and text commands over a connection supplied
 * by an IConnectionBuilder, with results returned as a ResultBag or DataSet. Each execution family
 * is overloaded by whether it takes the procedure name or command text, parameters, and an
 * autoClose flag. Transactions are driven through BeginTransaction, CommitTransaction and
 * RollBackTransaction, with the current one exposed as STransaction.
 */
using RALSAREL.Business.DBExecuter.DBHelpers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using static RALSAREL.Data.DBExecuter.DBHelpers.DBEnums;
using System.ComponentModel;

namespace RALSAREL.Data.DBExecuter.Interfaces
{
    public interface ICommandExecuter : IDisposable
    {
        Boolean InUse { get; set; }
        IConnectionBuilder DbConnectionBuilder { get; set; }
        void CreateConnection();
        void CreateConnection(string sqlConnectionString);
        bool CloseConnection();
        /// <summary>
        /// DefaultValueAttribute is only metadata for designers and serializers and does not
        /// initialize the property, so an implementation must assign true itself.
        /// </summary>
        [DefaultValue(true)]
        Boolean AutoCloseConnection { get; set; }
        System.Data.CommandType CommandType { get; set; }
        String Command { get; set; }
        [DefaultValue(false)]
        bool IsTransaction { get; set; }
        [DefaultValue(null)]
        ResultBag ExecuterResultBag { get; set; }
        /// <summary>
        /// SqlFilter here comes from the Business DBHelpers namespace, not the Data DBHelpers
        /// namespace that is also imported.
        /// </summary>
        ResultBag BulkSelect(Type objectType, RALSAREL.Business.DBExecuter.DBHelpers.SqlFilter sFilter);
        ResultBag ExecuteSpReader();
        ResultBag ExecuteSpReader(bool autoClose);
        ResultBag ExecuteSpReader(String spName);
        ResultBag ExecuteSpReader(String spName, Boolean autoClose);
        ResultBag ExecuteSpReader(String spName, ParameterBag parameters);
        ResultBag ExecuteSpReader(String spName, ParameterBag parameters, Boolean autoClose);
        void ExecuteSpNonReader();
        void ExecuteSpNonReader(bool autoClose);
        void ExecuteSpNonReader(String spName);
        void ExecuteSpNonReader(String spName, Boolean autoClose);
        void ExecuteSpNonReader(String spName, ParameterBag parameters);
        void ExecuteSpNonReader(String spName, ParameterBag parameters, Boolean autoClose);
        ResultBag ExecuteSpDataReader();
        ResultBag ExecuteSpDataReader(bool autoClose);
        ResultBag ExecuteSpDataReader(String spName);
        ResultBag ExecuteSpDataReader(String spName, Boolean autoClose);
        ResultBag ExecuteSpDataReader(String spName, ParameterBag parameters);
        ResultBag ExecuteSpDataReader(String spName, ParameterBag parameters, Boolean autoClose);
        ResultBag ExecuteReaderCommand();
        ResultBag ExecuteReaderCommand(bool autoClose);
        /// <summary>
        /// With only two arguments, this overload is the one that binds: ExecuteReaderCommand(sql,
        /// true) sets throwException to true, not autoClose, because the three-parameter overload
        /// needs all three arguments.
        /// </summary>
        ResultBag ExecuteReaderCommand(String commandString, bool throwException = false);
        ResultBag ExecuteReaderCommand(String commandString, Boolean autoClose, bool throwException);
        /// <summary>
        /// Text commands take parameters as List&lt;DbParameter&gt;, while the stored-procedure
        /// overloads take a ParameterBag.
        /// </summary>
        ResultBag ExecuteReaderCommand(String commandString, Boolean autoClose, List<DbParameter> sParams, bool throwException);
        void ExecuteCommandNonReader();
        void ExecuteCommandNonReader(bool autoClose);
        /// <summary>
        /// The same binding rule holds here: a single bool after the command text is
        /// throwException.
        /// </summary>
        void ExecuteCommandNonReader(String commandString, bool throwException = false);
        void ExecuteCommandNonReader(String commandString, Boolean autoClose, bool throwException);
        void ExecuteCommandNonReader(String commandString, Boolean autoClose, List<DbParameter> sParams, bool throwException);
        IDbTransaction STransaction { get; set; }
        void BeginTransaction();
        void RollBackTransaction();
        void CommitTransaction();
        DataSet GetDataSet();
        void FreeMemory();
    }
}
