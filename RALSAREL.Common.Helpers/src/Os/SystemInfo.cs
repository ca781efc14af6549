/*
 * Collects hardware and software facts about this machine from WMI, the local machine registry and
 * the file system. Wmi runs a "SELECT *" query on one WMI class and turns each object into a
 * dictionary of property names and values, and WmiValues reduces that to the text of one property.
 * The registry methods open HKEY_LOCAL_MACHINE in a chosen 32 or 64 bit view through ReadValue or
 * UninstallNames. .NET is detected three ways: NDP subkeys for the old frameworks, the Release
 * number for 4.5 and later, and the runtime folders for .NET Core. Nothing is cached, so every
 * call queries its source again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using Microsoft.Win32;

namespace RALSAREL.Common.Helpers
{
    /// <summary>
    /// Hardware and software facts of this computer, from WMI and the registry. Where a source
    /// cannot be read (no WMI, as under Mono, or a missing key) the answer is empty (an empty list,
    /// null) rather than an exception.
    /// </summary>
    public static class SystemInfo
    {
        /// <summary>
        /// Path relative to HKEY_LOCAL_MACHINE; UninstallNames reads it in either registry view, so
        /// 32 and 64 bit programs come back as separate lists.
        /// </summary>
        private const string UninstallKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";

        /// <summary>Each WMI object of the class as a dictionary of its property names and values.</summary>
        private static List<Dictionary<string, object>> Wmi(string wmiClass, string scope = null)
        {
            // Created outside the try, so a failure while constructing, querying or enumerating
            // returns whatever was collected so far, possibly nothing.
            var result = new List<Dictionary<string, object>>();
            try
            {
                var query = "SELECT * FROM " + wmiClass;
                // With no scope the searcher uses its default namespace; AntivirusProgram passes
                // root\SecurityCenter2 because AntiVirusProduct is kept there.
                using (var searcher = scope == null ? new ManagementObjectSearcher(query) : new ManagementObjectSearcher(scope, query))
                {
                    // Values keep their WMI types, for example unsigned integers for sizes, so
                    // callers must convert them.
                    foreach (ManagementBaseObject mo in searcher.Get())
                        result.Add(mo.Properties.Cast<PropertyData>().ToDictionary(p => p.Name, p => p.Value));
                }
            }
            catch (Exception)
            {
            }
            return result;
        }

        private static List<string> WmiValues(string wmiClass, string property, string scope = null)
        {
            // Objects lacking the property or holding null for it are skipped, so the list can be
            // shorter than the number of WMI objects.
            return Wmi(wmiClass, scope).Where(d => d.ContainsKey(property) && d[property] != null).Select(d => d[property].ToString()).ToList();
        }

        /// <summary>
        /// These pass on the raw dictionaries, one per WMI instance; Disks, for example, gives one
        /// entry per logical drive.
        /// </summary>
        public static List<Dictionary<string, object>> OperatingSystem() { return Wmi("Win32_OperatingSystem"); }
        public static List<Dictionary<string, object>> Processors() { return Wmi("Win32_Processor"); }
        public static List<Dictionary<string, object>> Disks() { return Wmi("Win32_LogicalDisk"); }
        public static List<string> VideoCards() { return WmiValues("Win32_VideoController", "Name"); }
        public static List<string> InstalledWindowsUpdates() { return WmiValues("Win32_QuickFixEngineering", "HotFixID"); }

        /// <summary>Names of the antivirus products Windows knows, joined with ", "; null if none.</summary>
        public static string AntivirusProgram()
        {
            var names = WmiValues("AntiVirusProduct", "displayName", @"root\SecurityCenter2");
            return names.Count == 0 ? null : string.Join(", ", names);
        }

        /// <summary>Installed memory in GB (two decimals), e.g. 17179869184 bytes gives 16.00; null if unknown.</summary>
        public static decimal? RamSizeDecimal()
        {
            // Takes the first Win32_ComputerSystem object with a non-null TotalPhysicalMemory; a
            // missing property and a null value both end in null.
            var total = Wmi("Win32_ComputerSystem").Select(d => d.ContainsKey("TotalPhysicalMemory") ? d["TotalPhysicalMemory"] : null).FirstOrDefault(v => v != null);
            if (total == null)
                return null;
            // The divisor is 2^30, the bytes in one GB. For example, 17043750912 bytes is
            // 15.873..., which rounds to 15.87.
            return Math.Round(Convert.ToDecimal(total) / 1073741824m, 2);
        }

        /// <summary>Installed memory as text, e.g. "16 GB"; null if unknown.</summary>
        public static string RamSize()
        {
            var gb = RamSizeDecimal();
            // Rounds the already rounded value, so 15.87 gives "16 GB", and an exact 15.50 also
            // becomes 16 because halves go away from zero.
            return gb == null ? null : Math.Round(gb.Value, 0, MidpointRounding.AwayFromZero) + " GB";
        }

        public static Screen[] Screens()
        {
            return Screen.AllScreens;
        }

        /// <summary>The Java runtime version the registry names, e.g. "1.8"; null if there is none.</summary>
        public static string JavaRuntimeVersionInfo()
        {
            // The 64 bit view is tried first. On a 32 bit Windows that view opens the 32 bit
            // registry, so the second pass reads the same keys again.
            foreach (var view in new[] { RegistryView.Registry64, RegistryView.Registry32 })
            {
                // Within each view the older key name wins over JRE when both hold a
                // CurrentVersion.
                var version = ReadValue(view, @"SOFTWARE\JavaSoft\Java Runtime Environment", "CurrentVersion")
                    ?? ReadValue(view, @"SOFTWARE\JavaSoft\JRE", "CurrentVersion");
                if (version != null)
                    return version;
            }
            return null;
        }

        /// <summary>Visual C++ redistributables in the uninstall list of the 32 or 64 bit registry.</summary>
        public static List<string> InstalledRedistributables(int bits)
        {
            // Contains is case-sensitive, so only names spelled "Redistributable" exactly are
            // kept.
            return UninstallNames(bits).Where(n => n.Contains("Redistributable")).ToList();
        }

        /// <summary>.NET Framework entries in the uninstall list of the 32 or 64 bit registry.</summary>
        public static List<string> DotNetFrameworkVersions(int bits)
        {
            return UninstallNames(bits).Where(n => n.Contains(".NET Framework")).ToList();
        }

        /// <summary>Framework versions 1.0 to 4.0 from the NDP key, e.g. "v3.5 3.5.30729.4926".</summary>
        public static List<string> Get1To45VersionFromRegistry()
        {
            var result = new List<string>();
            try
            {
                // Only the 32 bit view is read; any failure, such as denied access, returns the
                // entries gathered so far.
                using (var baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
                using (var ndp = baseKey.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\"))
                {
                    if (ndp == null)
                        return result;
                    // Keeps subkeys such as "v2.0.50727" or "v3.5" and drops names that do not
                    // start with "v". "v4" is skipped because Get45PlusFromRegistry reads it.
                    foreach (var name in ndp.GetSubKeyNames().Where(n => n.StartsWith("v") && n != "v4"))
                    {
                        using (var key = ndp.OpenSubKey(name))
                        {
                            // Subkeys without a Version value are left out, even when their name
                            // matched the filter.
                            var version = key?.GetValue("Version")?.ToString();
                            if (version != null)
                                result.Add(name + " " + version);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return result;
        }

        /// <summary>Framework 4.5 or later from the Release value, e.g. 528040 gives "4.8 or later".</summary>
        public static List<string> Get45PlusFromRegistry()
        {
            var result = new List<string>();
            var release = ReadValue(RegistryView.Registry32, @"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full\", "Release");
            int r;
            // A missing or non-numeric Release gives an empty list, not an error.
            if (release == null || !int.TryParse(release, out r))
                return result;
            // The thresholds run from highest to lowest, so the first one the value reaches is the
            // newest version it proves. For example, 461814 passes 461808 and gives "4.7.2 or
            // later", while anything below 378389 matches nothing and returns an empty list.
            var steps = new[] { Tuple.Create(533320, "4.8.1"), Tuple.Create(528040, "4.8"), Tuple.Create(461808, "4.7.2"), Tuple.Create(461308, "4.7.1"),
                Tuple.Create(460798, "4.7"), Tuple.Create(394802, "4.6.2"), Tuple.Create(394254, "4.6.1"), Tuple.Create(393295, "4.6"),
                Tuple.Create(379893, "4.5.2"), Tuple.Create(378675, "4.5.1"), Tuple.Create(378389, "4.5") };
            var found = steps.FirstOrDefault(s => r >= s.Item1);
            if (found != null)
                result.Add(found.Item2 + " or later");
            return result;
        }

        /// <summary>Versions of the installed .NET (Core) runtimes, from the dotnet folder.</summary>
        public static List<string> DotNetCoreRuntimes()
        {
            var result = new List<string>();
            try
            {
                // For a 32 bit process this is the x86 Program Files folder, so only the runtimes
                // installed there are listed.
                var programFiles = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                var dir = Path.Combine(programFiles, "dotnet", "shared", "Microsoft.NETCore.App");
                // Each subfolder name is taken to be a version; a missing folder leaves the list
                // empty.
                if (Directory.Exists(dir))
                    result.AddRange(Directory.GetDirectories(dir).Select(Path.GetFileName));
            }
            catch (Exception)
            {
            }
            return result;
        }

        public static string CurrentTimeZoneInfo()
        {
            return TimeZoneInfo.Local.DisplayName;
        }

        /// <summary>
        /// A missing key, a missing value and any exception all give null. A DWORD comes back as
        /// decimal text, which is what Get45PlusFromRegistry parses.
        /// </summary>
        private static string ReadValue(RegistryView view, string subKey, string name)
        {
            try
            {
                using (var baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, view))
                using (var key = baseKey.OpenSubKey(subKey))
                {
                    return key?.GetValue(name)?.ToString();
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static List<string> UninstallNames(int bits)
        {
            var result = new List<string>();
            try
            {
                // Any bits value other than 64 selects the 32 bit view.
                using (var baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, bits == 64 ? RegistryView.Registry64 : RegistryView.Registry32))
                using (var uninstall = baseKey.OpenSubKey(UninstallKey))
                {
                    if (uninstall == null)
                        return result;
                    foreach (var name in uninstall.GetSubKeyNames())
                    {
                        using (var key = uninstall.OpenSubKey(name))
                        {
                            // Entries with no DisplayName are skipped; names repeated across
                            // entries are all kept.
                            var displayName = key?.GetValue("DisplayName")?.ToString();
                            if (!string.IsNullOrEmpty(displayName))
                                result.Add(displayName);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return result;
        }
    }
}
