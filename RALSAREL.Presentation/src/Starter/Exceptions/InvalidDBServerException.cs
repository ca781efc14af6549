/*
 * Exception for a server mismatch that carries the rejected Host, which stays null when none is
 * given.
 */
using RALSAREL.Common.Exceptions;

namespace RALSAREL.Presentation.Starter.Exceptions
{
    internal class InvalidDBServerException : RALSARELException
    {
        public string Host { get; }

        public InvalidDBServerException(string message, string host = null) : base(message)
        {
            Host = host;
        }
    }
}
