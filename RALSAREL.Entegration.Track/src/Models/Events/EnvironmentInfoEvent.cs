/*
 * Event named INFO_ENVIRONMENT that records the machine's hardware and software. Initialize fills
 * its public fields from SystemInfo: RAM, screens, disks, CPUs, GPUs, operating system, Java and
 * .NET versions, installed updates and redistributables, antivirus and time zone. Its SendLimit is
 * 1, while UpdateInfoEvent uses -1.
 */
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Entegration.Track.Models.Base;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace RALSAREL.Entegration.Track.Models.Events
{
    public class EnvironmentInfoEvent : BaseEvent
    {
        private static readonly RalsarelLogger Log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public int Revision = 2;
        public string Ram;
        public override string Name { get; } = "INFO_ENVIRONMENT";
        public override int SendLimit { get; } = 1;
        public string AntivirusProgram;
        public string JreVersion;
        public Screen[] Screens;
        public List<string> Gpu;
        public List<string> InstalledWindowsUpdates;
        public List<string> InstalledRedistributables;
        public List<string> DotNetFrameworkVersions;
        public List<string> DotNetCoreRuntimes;
        public List<Dictionary<string, object>> Disks;
        public List<Dictionary<string, object>> Os;
        public List<Dictionary<string, object>> Cpu;
        public string SaatDilimi;

        /// <summary>
        /// All calls share one try, so an exception in any step logs the error and leaves that
        /// field and every later one unset. For example, a failure in Disks leaves Cpu through
        /// SaatDilimi null.
        /// </summary>
        public override void Initialize()
        {
            try
            {
                AntivirusProgram = SystemInfo.AntivirusProgram();
                Ram = SystemInfo.RamSize();
                Screens = SystemInfo.Screens();
                Disks = SystemInfo.Disks();
                Cpu = SystemInfo.Processors();
                Gpu = SystemInfo.VideoCards();
                Os = SystemInfo.OperatingSystem();
                JreVersion = SystemInfo.JavaRuntimeVersionInfo();
                // Sorted so the same set of updates always serializes in the same order.
                InstalledWindowsUpdates = SystemInfo.InstalledWindowsUpdates().OrderBy(x => x).ToList();
                // The 32-bit and 64-bit lists are merged, then duplicates are removed and the
                // result is sorted: ["B","A"] plus ["A","C"] gives ["A","B","C"].
                InstalledRedistributables = SystemInfo.InstalledRedistributables(32);
                InstalledRedistributables.AddRange(SystemInfo.InstalledRedistributables(64));
                InstalledRedistributables = InstalledRedistributables.Distinct().OrderBy(x => x).ToList();
                // Four sources are combined the same way, so a version reported by both bitnesses
                // or by the registry reads appears only once.
                DotNetFrameworkVersions = SystemInfo.DotNetFrameworkVersions(32);
                DotNetFrameworkVersions.AddRange(SystemInfo.DotNetFrameworkVersions(64));
                DotNetFrameworkVersions.AddRange(SystemInfo.Get1To45VersionFromRegistry());
                DotNetFrameworkVersions.AddRange(SystemInfo.Get45PlusFromRegistry());
                DotNetFrameworkVersions = DotNetFrameworkVersions.Distinct().OrderBy(x => x).ToList();
                DotNetCoreRuntimes = SystemInfo.DotNetCoreRuntimes().OrderBy(x => x).ToList();
                SaatDilimi = SystemInfo.CurrentTimeZoneInfo();
            }
            catch (Exception e)
            {
                Log.Error("[LateInitialize] - Bilgisayar-Donanım-Framework bilgilerinin alınmasında hata oluştu.", e);
            }
        }
    }
}
