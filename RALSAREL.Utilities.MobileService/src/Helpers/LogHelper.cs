using System;

namespace RALSAREL.Utilities.MobileService.Helpers
{
    /// <summary>
    /// Writes the service's progress and exceptions to its log4net log.
    /// </summary>
    public static class LogHelper
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(LogHelper));

        public static void SaveLogs(string message)
        {
            log.Info(message);
        }

        public static void SaveExceptionLog(Exception exception, string message)
        {
            log.Error(message, exception);
        }
    }
}
