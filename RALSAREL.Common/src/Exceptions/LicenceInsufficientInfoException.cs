/*
 * Licensing exception deriving straight from Exception with the three usual constructors; it is
 * not a LicenceException, so catches must name it separately.
 */
using System;

namespace RALSAREL.Common.Exceptions
{
    public class LicenceInsufficientInfoException : Exception
    {
        public LicenceInsufficientInfoException()
        {
        }

        public LicenceInsufficientInfoException(string message)
            : base(message)
        {
        }

        public LicenceInsufficientInfoException(string message, Exception innerException)
            : base(message, innerException)
        {

        }
    }
}
