// The machine identifier and the local licence key comparison of the RX licence. The comparison
// only says whether a stored licence row belongs to this machine; the portal check stays with
// RxAppRestHelper.
namespace RALSAREL.Common.Helpers.RxHelper
{
    using System;
    using System.Linq;
    using System.Net.NetworkInformation;
    using System.Security.Cryptography;
    using System.Text;

    public static class RxInvoke
    {
        /// <summary>
        /// A stable name for this machine: the machine name and the first physical network
        /// address, hashed.
        /// </summary>
        public static string GetUniqueName()
        {
            var mac = NetworkInterface.GetAllNetworkInterfaces()
                .Where(x => x.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(x => x.GetPhysicalAddress().ToString())
                .Where(x => !string.IsNullOrEmpty(x))
                .OrderBy(x => x)
                .FirstOrDefault() ?? "";
            return RxHelper.Hash(Environment.MachineName.ToUpperInvariant() + "|" + mac);
        }
    }

    public static class RxHelper
    {
        /// <summary>
        /// True only when the stored UDID is this machine's and the stored key is the one derived
        /// from the licence key and that UDID.
        /// </summary>
        public static bool CompareSifre(string licenceKey, string currentUdid, string udid, string udidKey)
        {
            if (string.IsNullOrEmpty(licenceKey) || string.IsNullOrEmpty(currentUdid) || string.IsNullOrEmpty(udidKey))
                return false;
            if (!string.Equals(currentUdid, udid, StringComparison.Ordinal))
                return false;
            return string.Equals(Hash(licenceKey + "|" + udid), udidKey, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The key of a licence on this machine, as CompareSifre expects it; the starter compares
        /// it with the key the portal sends back on registration.
        /// </summary>
        public static string GenerateAnahtar(string licenceKey, int userCount, string udid)
        {
            return Hash(licenceKey + "|" + udid);
        }

        internal static string Hash(string text)
        {
            using (var sha = SHA256.Create())
            {
                return string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("X2")));
            }
        }
    }
}
