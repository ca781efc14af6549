/*
 * Application exception whose message ID and friendly flag are private get-only properties,
 * unreadable outside the class without reflection; MainException is a settable slot.
 */
using System;

namespace RALSAREL.Common.Exceptions
{
    public class RALSARELException : Exception
    {
        public RALSARELException(string Message) : base(Message)
        {
            IsFriendlyExceptionField = false;
        }

        public RALSARELException(int messageID, string Message, bool IsFriendlyException) : base(Message)
        {
            // Stored as text, so 42 becomes "42"; the one-argument constructor leaves it null.
            MessageID = messageID.ToString();
            IsFriendlyExceptionField = IsFriendlyException;
        }

        private string MessageID { get; }
        private bool IsFriendlyExceptionField { get; }
        public Exception MainException { get; set; }
    }
}
