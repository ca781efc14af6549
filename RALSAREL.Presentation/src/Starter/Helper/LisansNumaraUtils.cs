using System.Text.RegularExpressions;

namespace RALSAREL.Common.Helpers.RxHelper
{
    /// <summary>
    /// Licence number checks of the starter's licence page. Only the form of the number is checked
    /// here; whether the licence is valid is decided by the RX portal on registration.
    /// </summary>
    public static class Utils
    {
        /// <summary>True for RX6E-XXXX-XXXX-XXXX or RX7E-XXXX-XXXX-XXXX (X: a letter or digit).</summary>
        public static bool LisansNum_Kontrol(string lisansNo)
        {
            return !string.IsNullOrEmpty(lisansNo) && Regex.IsMatch(lisansNo.ToUpperInvariant(), "^RX[67]E(-[A-Z0-9]{4}){3}$");
        }
    }
}
