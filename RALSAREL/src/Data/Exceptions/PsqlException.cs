/*
 * Exception type for PostgreSQL errors, with the standard empty, message, and message-plus-inner
 * constructors passing straight to Exception.
 */
using System;

namespace RALSAREL.Data.Exceptions
{
    //This Class Instances Exceptions for Postgre SQL
    public class PsqlException : Exception
    {
        public PsqlException()
        {
        }

        public PsqlException(string message) : base(message)
        {
        }

        public PsqlException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
