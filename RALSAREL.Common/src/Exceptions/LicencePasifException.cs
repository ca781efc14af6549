/*
 * Adds no state over Exception; handlers can tell it apart only by its type, since it shares no
 * licence base class.
 */
using System;

namespace RALSAREL.Common.Exceptions
{
    public class LicencePasifException : Exception
    {
        public LicencePasifException()
        {
        }

        public LicencePasifException(string message)
            : base(message)
        {
        }

        public LicencePasifException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
