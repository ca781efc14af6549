/*
 * Public exception type carrying only a message, passed unchanged to Exception.
 */
using System;

namespace RALSAREL.Entegration.Medula.Exceptions
{
    public class RenkliReceteException : Exception
    {
        public RenkliReceteException(string message) : base(message)
        {
        }
    }
}
