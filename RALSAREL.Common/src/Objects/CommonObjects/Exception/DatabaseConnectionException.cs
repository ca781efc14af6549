/*
 * RALSARELException subtype for database connection problems; its only constructor passes the
 * message on to the base class.
 */
using RALSAREL.Common.Exceptions;
using System;

namespace RALSAREL.Common.Objects.CommonObjects.Exception
{
    public class DatabaseConnectionException : RALSARELException
    {
        // HYS-2605 

        public DatabaseConnectionException(string message) : base(message)
        {
        }
    }
}
