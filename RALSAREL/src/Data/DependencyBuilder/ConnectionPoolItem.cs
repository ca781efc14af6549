/*
 * Pairs a command executer with bookkeeping for pooling: fetch count, last access time, and user
 * thread id. InUse is read straight from the executer.
 */
using RALSAREL.Data.DBExecuter.Interfaces;
using System;

namespace RALSAREL.Data.DependencyBuilder
{
    public class ConnectionPoolItem
    {
        private ICommandExecuter _currentCommandExecuter;
        private int _getCount;
        private DateTime _lastAccessTime;
        private int _userThreadId;

        public ICommandExecuter CurrentCommandExecuter
        {
            get { return _currentCommandExecuter; }
            set { _currentCommandExecuter = value; }
        }

        public int GetCount
        {
            get { return _getCount; }
            set { _getCount = value; }
        }

        public DateTime LastAccessTime
        {
            get { return _lastAccessTime; }
            set { _lastAccessTime = value; }
        }

        public int UserThreadId
        {
            get { return _userThreadId; }
            set { _userThreadId = value; }
        }

        /// <summary>
        /// Delegates to the executer, so reading it after OrganiseConnectionPool has set the
        /// executer to null throws NullReferenceException.
        /// </summary>
        public bool InUse
        {
            get { return _currentCommandExecuter.InUse; }
        }

    }
}
