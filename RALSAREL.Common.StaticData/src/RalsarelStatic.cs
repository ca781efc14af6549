/*
 * Caches the memory and transaction logging flags read from RegHelper on each BuildData call. If
 * reading fails, the error is logged and the flags keep their previous values, which are false
 * before the first successful read.
 */
using RALSAREL.Common.Helpers;
using System;

namespace RALSAREL.Common.StaticData
{
    public static class RalsarelStatic
    {
        static bool _logMemory;
        static bool _logTransaction;

        public static void BuildData()
        {
            try
            {
                _logMemory = RegHelper.LogMemory;
                _logTransaction = RegHelper.LogTransaction;
            }
            catch (Exception ex)
            {
                SystemHelpers.SaveExceptionLog(ex);
            }
        }

        public static bool LogMemory
        {
            get { return _logMemory; }
        }

        public static bool LogTransaction
        {
            get { return _logTransaction; }
        }
    }
}
