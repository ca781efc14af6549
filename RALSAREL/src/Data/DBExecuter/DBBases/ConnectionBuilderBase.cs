using static RALSAREL.Data.DBExecuter.DBHelpers.DBEnums;
using RALSAREL.Data.DBExecuter.Interfaces;
using System.Data;

namespace RALSAREL.Data.DBExecuter.DBBases
{
    /// <summary>
    /// Holds the connection and its settings for an executer.
    /// </summary>
    public abstract class ConnectionBuilderBase : IConnectionBuilder
    {
        #region Properties

        /// <summary>
        /// Gets And Sets Connection
        /// </summary>
        public IDbConnection Connection { get; set; }

        /// <summary>
        /// Gets And Sets Connection Timeout
        /// </summary>
        public int TimeOutInterval { get; set; }

        private string _connectionString;
        public string ConnectionString
        {
            get { return _connectionString; }
            // Setting the string also updates the live connection when one exists. The connection
            // usually has to be closed for this change to be accepted.
            set
            {
                _connectionString = value;
                if (Connection != null)
                {
                    Connection.ConnectionString = value;
                }
            }
        }

        public DBTypes DataBaseType { get; set; }

        public bool IsConnectionOpened { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Open The Connection With The Sql Connection String That Is Given
        /// </summary>
        public abstract bool OpenConnection();

        /// <summary>
        /// The parameter name matches the property name, so inside an implementation
        /// ConnectionString refers to the argument, not the property.
        /// </summary>
        public abstract bool OpenConnection(string ConnectionString);

        /// <summary>
        /// Closes the connection
        /// </summary>
        public abstract void Close();

        #endregion
    }
}
