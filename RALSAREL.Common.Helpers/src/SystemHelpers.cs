using System;
using RALSAREL.Common.Objects.Logs;

namespace RALSAREL.Common.Helpers
{
    /// <summary>
    /// The application's log calls, written through log4net by RalsarelLogger (so personal data is
    /// masked). Logging never throws to the caller.
    /// </summary>
    public static class SystemHelpers
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger("RALSAREL");

        /// <summary>fileName names the log topic; it is written in front of the message.</summary>
        public static void SaveLogs(string message, string fileName = "")
        {
            try
            {
                log.Error(string.IsNullOrEmpty(fileName) ? message : fileName + " - " + message);
            }
            catch (Exception)
            {
            }
        }

        public static void SaveExceptionLog(this Exception exc, string filePrefix = "")
        {
            try
            {
                if (exc == null)
                    return;
                log.Error(string.IsNullOrEmpty(filePrefix) ? exc.Message : filePrefix + " - " + exc.Message, exc);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>message may hold {0}-style places for args.</summary>
        public static void LogInfo(string message, params object[] args)
        {
            try
            {
                if (args == null || args.Length == 0)
                    log.Info(message);
                else
                    log.Info(message, args);
            }
            catch (Exception)
            {
            }
        }

        public static void LogError(string message, Exception exc)
        {
            try
            {
                log.Error(message, exc);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>Writes the request of a transaction as masked JSON (debug level).</summary>
        public static void SaveTransactionLog(string transactionName, object request)
        {
            try
            {
                log.Trace(transactionName + " request: {0}", request);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>Writes the response of a transaction as masked JSON (debug level).</summary>
        public static void SaveTransactionResponseLog(string transactionName, object response)
        {
            try
            {
                log.Trace(transactionName + " response: {0}", response);
            }
            catch (Exception)
            {
            }
        }
    }
}
