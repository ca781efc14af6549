/*
 * Flags a reply as failed only when the whole string equals one of the fixed error codes.
 */
using System.Linq;

namespace RALSAREL.Entegration.SMSEntegration.SMSFirma.NetGsm
{
    public static class NetGsmHataKontrol
    {
        private static readonly string[] ErrorCodes = {
            "20", "30", "40", "50", "70", "100", "101"
        };

        public static bool HataliSonucMu(string result)
        {
            return ErrorCodes.Contains(result);
        }
    }
}
