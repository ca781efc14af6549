/*
 * RALSARELException subtype that can also carry the external service's own text in ServiceMessage.
 * The one-argument constructor leaves ServiceMessage null.
 */
using RALSAREL.Common.Exceptions;
using System;

namespace RALSAREL.Common.Objects.CommonObjects.Exception
{
    public class ExternalServiceException : RALSARELException
    {
        // HYS-2605 

        public string ServiceMessage { get; set; }
        public ExternalServiceException(string message) : base(message)
        {
        }

        /// <summary>
        /// Keeps the caller-facing message in the base exception and the raw service text apart.
        /// </summary>
        public ExternalServiceException(string message, string serviceMessage) : base(message)
        {
            ServiceMessage = serviceMessage;
        }
    }
}
