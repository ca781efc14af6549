/*
 * Stand-alone licensing exception with the usual constructors only; it is unrelated by inheritance
 * to LicenceException and the other licence exceptions.
 */
using System;

namespace RALSAREL.Common.Exceptions
{
    public class LicenceInvalidInfoException : Exception
    {
        public LicenceInvalidInfoException()
        {
        }

        public LicenceInvalidInfoException(string message)
            : base(message)
        {
        }

        public LicenceInvalidInfoException(string message, Exception innerException)
            : base(message, innerException)
        {

        }
    }
}
