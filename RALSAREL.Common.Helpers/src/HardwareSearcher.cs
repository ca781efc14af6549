/*
 * Asks WMI for Plug and Play devices whose ClassGuid matches either of two fixed values. Each
 * device found is logged by name. The method returns true when at least one device matches, and
 * false when none do or when the query throws.
 */
using System;
using System.Management;
using System.Reflection;
using RALSAREL.Common.Objects.Logs;

namespace RALSAREL.Common.Helpers
{
    public class HardwareSearcher
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        public bool EImzaExists()
        {
            try
            {

                var searcher =  new ManagementObjectSearcher("SELECT * FROM Win32_PnPEntity WHERE ClassGuid = '{990a2bd7-e738-46c7-b26f-1cf8fb9f1391}' OR ClassGuid = '{50dd5230-ba8a-11d1-bf5d-0000f805f530}' ");
                var cihazlar = searcher.Get();
                log.Debug("HardwareSearcher.EImzaExists  count :" + cihazlar.Count.ToString());
                if (cihazlar.Count>0)
                {

                    foreach (var device in cihazlar)
                    {
                        log.Debug("Bulunan cihaz: " + device["Name"]?.ToString());
                    }

                    return true;
                }


                // This line is reached only when the count is zero, so it always returns false.
                return cihazlar.Count > 0;
            }
            catch(Exception ex)
            {
                log.Error($"HardwareSearcher [EImzaExists] akıllı kart tarama işleminde bir hata oluştu.",ex);
            }

            return false;
        }
    }
}
