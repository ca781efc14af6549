/*
 * Writes log messages and exceptions at Error level through the log4net logger named "PSQLLogger".
 * SaveLogs masks the password placeholder token in the message and makes sure a fixed log
 * directory exists. It swallows any failure. SaveExceptionLog passes the exception to log4net
 * without a try block.
 */
using System;
using System.IO;
using log4net;

namespace RALSAREL.Data.DBExecuter.Logger
{
    public static class FileLogger
    {
        private const string CsEmptyString = "";
        private static readonly ILog Log = LogManager.GetLogger("PSQLLogger");

        public static void SaveLogs(string message, string fileName = CsEmptyString)
        {
            try
            {
                // hide password
                message = message?.Replace("DB_PASSWORD_PLACEHOLDER", "**********");

                // Creates the directory on first use so file appenders pointed there have a place
                // to write.
                if (!Directory.Exists("C:\\\\MetaLogs"))
                {
                    Directory.CreateDirectory("C:\\\\MetaLogs");
                }

                Log.Error(message);
            }
            catch (Exception)
            {
            }
        }

        public static void SaveExceptionLog(Exception exc, string filePrefix = CsEmptyString)
        {
           if (exc.InnerException != null)
           {
              // With an inner exception, the outer exception is logged as the message object and
              // the inner one as the exception. Otherwise the message is empty and the exception
              // itself is attached.
              Log.Error(exc, exc.InnerException);
           }
           else
           {
              Log.Error(string.Empty, exc);
           }
        }
    }
}
