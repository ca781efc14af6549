/*
 * Exception type whose three constructors pass their arguments straight to System.Exception, so
 * callers can catch it separately.
 */
using System;

namespace RALSAREL.Common.Exceptions
{
    public class PsqlException : Exception
    {
        public PsqlException()
            : base()
        {
        }

        public PsqlException(string message)
            : base(message)
        {
        }

        public PsqlException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
