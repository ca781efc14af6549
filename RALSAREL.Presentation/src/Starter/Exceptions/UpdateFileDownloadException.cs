/*
 * Internal exception type that only passes its message and inner cause on to Exception.
 */
using System;

namespace RALSAREL.Presentation.Starter.Exceptions
{
    class UpdateFileDownloadException : Exception
    {
        public UpdateFileDownloadException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
