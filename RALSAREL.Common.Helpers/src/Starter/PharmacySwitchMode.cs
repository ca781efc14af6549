using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;
using Newtonsoft.Json;
using RALSAREL.Common.Objects.Startup;

namespace RALSAREL.Common.Helpers.Starter
{
    /// <summary>
    /// Multi-pharmacy mode of the starter: the pharmacies are a JSON list of RalsarelPharmacyInfo in the
    /// registry value REG_ECZANE_LIST; each keeps a copy of its registry values under
    /// DEFAULT_REG_KEY_MAIN_PATH\PharmacyPath. Switching copies the chosen pharmacy's values into
    /// APP_REG_KEY_PATH and remembers its index in REG_ECZANE_SELECTED_INDEX.
    /// </summary>
    public static class PharmacySwitchMode
    {
        /// <summary>Raised with the message text as sender when a switch can't be done.</summary>
        public static event EventHandler ShowMessage;

        public static List<RalsarelPharmacyInfo> GetPharmacyInfoFromJson()
        {
            try
            {
                string json = RegHelper.REG_ECZANE_LIST;
                return string.IsNullOrEmpty(json) ? null : JsonConvert.DeserializeObject<List<RalsarelPharmacyInfo>>(json);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>The pharmacies as index → name, or null when none are registered.</summary>
        public static Dictionary<int, string> PharmacyChecker()
        {
            return GetPharmacyInfoFromJson()?.GroupBy(x => x.PharmacyIndex).ToDictionary(x => x.Key, x => x.First().PharmacyName);
        }

        public static RalsarelPharmacyInfo GetPharmacy(int pharmacyIndex)
        {
            return GetPharmacyInfoFromJson()?.FirstOrDefault(x => x.PharmacyIndex == pharmacyIndex);
        }

        public static bool PharmacyInfoSavedBefore()
        {
            return int.TryParse(RegHelper.REG_ECZANE_SELECTED_INDEX, out _);
        }

        public static bool IsSelectedPharmacySame(RalsarelPharmacyInfo pharmacyInfo)
        {
            return PharmacyInfoSavedBefore() && RegHelper.REG_ECZANE_SELECTED_INDEX == pharmacyInfo.PharmacyIndex.ToString();
        }

        public static bool IsPharmacyPathValid(string pharmacyPath)
        {
            if (!string.IsNullOrWhiteSpace(pharmacyPath) && OpenKey(RegHelper.DEFAULT_REG_KEY_MAIN_PATH + "\\" + pharmacyPath, false) is RegistryKey key)
            {
                key.Dispose();
                return true;
            }

            ShowMessage?.Invoke("Seçilen eczanenin kayıt bilgileri bulunamadı: " + pharmacyPath, EventArgs.Empty);
            return false;
        }

        /// <summary>Copies every value of the key sourcePath into the key targetPath (created if missing).</summary>
        public static bool CopyRegistryValues(string sourcePath, string targetPath)
        {
            try
            {
                using (RegistryKey source = OpenKey(sourcePath, false))
                using (RegistryKey target = OpenKey(targetPath, true))
                {
                    if (source == null || target == null)
                        throw new InvalidOperationException("Kayıt anahtarı açılamadı: " + (source == null ? sourcePath : targetPath));

                    foreach (string name in source.GetValueNames())
                        target.SetValue(name, source.GetValue(name), source.GetValueKind(name));
                }

                return true;
            }
            catch (Exception ex)
            {
                ShowMessage?.Invoke("Eczane bilgileri aktarılamadı. " + ex.Message, EventArgs.Empty);
                return false;
            }
        }

        public static void ChangeRegisterInfo(RalsarelPharmacyInfo pharmacyInfo)
        {
            RegHelper.REG_ECZANE_SELECTED_INDEX = pharmacyInfo.PharmacyIndex.ToString();
        }

        /// <summary>Opens a key given as a full path (HKEY_CURRENT_USER\...); create makes a missing key.</summary>
        private static RegistryKey OpenKey(string fullPath, bool create)
        {
            int split = fullPath.IndexOf('\\');
            RegistryKey root = fullPath.Substring(0, split) == "HKEY_LOCAL_MACHINE" ? Registry.LocalMachine : Registry.CurrentUser;
            string subKey = fullPath.Substring(split + 1);
            return create ? root.CreateSubKey(subKey) : root.OpenSubKey(subKey);
        }
    }
}
