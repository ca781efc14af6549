/*
 * Internal exception type that only passes its message to the base Exception.
 */
using System;

namespace RALSAREL.Entegration.Medula.Exceptions
{
    class MedulaException : Exception
    {
        public MedulaException(string message) : base(message)
        {
        }
    }
}
