/*
 * Collects facts about the local machine and packs them into the two row objects built by
 * GetObject and GetInternetInfoObject. The facts are network interfaces, link speed, OS name and
 * version, RAM, processor name and free disk space. Interface state comes from NetworkInterface,
 * speed and processor from WMI queries, and OS and RAM values from SystemInfo. The speed and disk
 * lookups catch their own errors and return null, while the processor and OS lookups let
 * exceptions reach the caller.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Common.Helpers.Os
{
    using System.IO;
    using System.Net.NetworkInformation;

    public static class SystemManager
    {
        /// <summary>
        /// Herhangi bir aktive edilmiş internet var mı?
        /// </summary>
        /// <returns></returns>
        public static bool IsAktiveInternet()
        {
            // True when at least one Ethernet or Wi-Fi interface reports Up; this checks link
            // state only, not whether the internet can be reached.
            var isSwitchOn = NetworkInterface.GetAllNetworkInterfaces().Where(ni =>
                    ni.OperationalStatus == OperationalStatus.Up &&
                    (ni.NetworkInterfaceType == NetworkInterfaceType.Ethernet ||
                     ni.NetworkInterfaceType == NetworkInterfaceType.Wireless80211)).Any();
            if (!isSwitchOn) return false;

            return true;
        }
        /// <summary>
        /// Mevcutta Wifi bağlantıy var mı?
        /// </summary>
        /// <returns></returns>
        public static bool IsConnectedViaWiFi()
        {
            // Returns on the first Wi-Fi interface that is Up, so a machine with both Ethernet and
            // Wi-Fi up counts as Wi-Fi.
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (ni.OperationalStatus == OperationalStatus.Up && ni.NetworkInterfaceType == NetworkInterfaceType.Wireless80211)
                {
                    return true;
                }

            }

            return false;
        }
        /// <summary>
        /// Lists the type name of every Up interface, loopback and tunnel types included, such as
        /// "Ethernet" or "Loopback"; repeats stay when several interfaces share a type.
        /// </summary>
        public static List<string> GetConnectionType()
        {
            List<string> result = new List<string>();

            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (ni.OperationalStatus == OperationalStatus.Up)
                    result.Add(ni.NetworkInterfaceType.ToString());
            }


            return result;

        }

        public static decimal? GetRamSize()
        {
            return SystemInfo.RamSizeDecimal();
        }
        public static decimal? GetOsVersionNumber()
        {
            var version = GetOSVersion();
            if (string.IsNullOrEmpty(version))
                return null;


            // Keeps only the text before the first dot, so "10.0.19045" gives 10; a non-numeric
            // first part makes Convert.ToDecimal throw.
            return Convert.ToDecimal(version.ToString().Split('.')[0]);
        }


        public static string GetOsCaption()
        {
            // Uses the first dictionary that has a Name key; a null list, no match or a null value
            // all yield null.
            var osInfo = SystemInfo.OperatingSystem()
    ?.FirstOrDefault(dict => dict.ContainsKey("Name"));

            if (osInfo != null && osInfo.TryGetValue("Name", out var name))
            {
                return name?.ToString();
            }

            return null;
        }


        public static string GetOSVersion()
        {
            // Returns null when the list is null or no dictionary has a Version key; a stored null
            // value makes ToString throw.
            return SystemInfo.OperatingSystem()?.FirstOrDefault(dict => dict.ContainsKey("Version"))?["Version"].ToString();
        }

        public static decimal? GetConnetionSpeed()
        {
            try
            {
                decimal speedInMbps = 0;


                var searcher = new System.Management.ManagementObjectSearcher(
                        "SELECT * FROM Win32_NetworkAdapter WHERE NetEnabled=true");
                // Stops at the first enabled adapter that reports a Speed; with none, 0 is
                // returned rather than null. For example, a Speed of 1000000000 gives about
                // 953.67.
                foreach (var obj in searcher.Get())
                {
                    var speed = obj["Speed"];
                    if (speed != null)
                    {
                        speedInMbps = Convert.ToDecimal(speed) / 1048576; // Convert from bps to Mbps
                        break;
                    }
                }
                return speedInMbps;
            }
            catch (Exception e)
            {
                Log.Error("[GetConnetionSpeed] - Hız bilgisi alınırken hata ile karşılaşıldı.", e);
                return null;
            }
        }


        public static string GetProcessInfo()
        {
            string processor = null;
            // Returns the Name of the first processor WMI lists that has one, or null when none
            // does, so only one processor is reported.
            var mbs = new System.Management.ManagementObjectSearcher("select * from Win32_Processor");
            foreach (System.Management.ManagementObject mo in mbs.Get())
            {
                if (mo["Name"] != null)
                {
                    processor = (string)mo["Name"];
                    break;
                }
            }

            return processor;
        }
        /// <summary>
        /// Each property comes from a separate lookup, so the OS list is read twice, and an
        /// exception from GetProcessInfo or an OS lookup ends the whole call.
        /// </summary>
        public static ralsarel_sys_server_system_info GetObject()
        {
            return new ralsarel_sys_server_system_info()
            {
                ram = SystemInfo.RamSize(),
                os = GetOSVersion(),
                os_caption = GetOsCaption(),
                connection_type = string.Join(",", GetConnectionType()),
                system_connection_speed = GetConnetionSpeed(),
                disk_size = GetDiskFreeSpace(),
                processor_name = GetProcessInfo()
            };
        }
        public static ralsarel_sys_server_internet_speed_info GetInternetInfoObject()
        {
            return new ralsarel_sys_server_internet_speed_info()
            {
                connection_type = IsAktiveInternet() ?
                IsConnectedViaWiFi() ? "Wifi" : "Ethernet" : "Bağlantı Mevcut Değil",
                connection_speed = GetConnetionSpeed(),

            };
        }
        /// <summary> 
        /// Kullanılabilir boş alan bilgisini döndürür.
        /// </summary>
        /// <returns></returns>
        public static decimal? GetDiskFreeSpace()
        {
            try
            {
                // Free space of the drive holding RegHelper.AppPath, divided by 1073741824 (2^30)
                // to give GiB; 53687091200 bytes gives 50. Errors are logged and return null.
                DriveInfo driveInfo = new DriveInfo(Helpers.RegHelper.AppPath);
                return Convert.ToDecimal(driveInfo.AvailableFreeSpace) / 1073741824;
            }
            catch (Exception e)
            {
                Log.Error("[GetDiskFreeSpace] - Boş alan bilgisi alınırken hata ile karşılaşıldı.", e);
                return null;
            }
        }

        public static bool IsLastSupportedOs(Version lastOsVersion)
        {
            // A missing or malformed OS version string throws here. The check returns true only
            // when Major and Minor are each at or below the limit, compared field by field: 6.2
            // against 6.3 is true, and 10.0 against 6.3 is false.
            Version realEnvironment = new Version(SystemManager.GetOSVersion());

            if (realEnvironment.Major <= lastOsVersion.Major && realEnvironment.Minor <= lastOsVersion.Minor)
                return true;
            return false;
        }
        /// <summary>
        /// Declared after the methods, but set as a static field initializer before any method
        /// reads it.
        /// </summary>
        static RalsarelLogger Log = RalsarelLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod()?.DeclaringType);
        /// <summary>
        /// A ready-made limit to pass to IsLastSupportedOs; it is a public, non-readonly field.
        /// </summary>
        public static Version WinServer2012 = new Version(6, 3);
    }
}
