/*
 * Exception types for the e-invoice integration. Constructing one with a message writes an error
 * log entry right away, whether or not it is later thrown.
 */
using RALSAREL.Common.Objects.Logs;
using System;

namespace RALSAREL.Entegration.EFaturaEntegrasyon
{
    [Serializable]
    public class EInvoiceException : Exception
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// The parameterless form logs nothing.
        /// </summary>
        public EInvoiceException() { }
        public EInvoiceException(string message) : base(message) 
        {
            log.Error(message, this);
        }
        /// <summary>
        /// Logs the message together with the inner exception instead of this instance.
        /// </summary>
        public EInvoiceException(string message, Exception innerException) : base(message, innerException) 
        {
            log.Error(message, innerException);
        }
    }

    public class EInvoiceNotSupportedException : EInvoiceException
    {
        public EInvoiceNotSupportedException(string message) : base(message) { }
    }
}
