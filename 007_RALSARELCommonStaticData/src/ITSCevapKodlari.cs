using RALSAREL.Common.Helpers.FileOperations;
using RALSAREL.Common.Objects.Commercial.ITS;
using System.Collections.Generic;
using System.Resources;
using System.Xml.Serialization;

namespace RALSAREL.Common.StaticData
{
    public static partial class ITSCevapKodlari
    {
        /// <summary>
        /// Response code the tracking service returns when a notification succeeded.
        /// </summary>
        public const string Basarili = "00000";

        /// <summary>
        /// Cached list of the service's response codes, shared by all callers.
        /// </summary>
        private static List<ITSResponseCode> _cevapKodlari;
    }
}
