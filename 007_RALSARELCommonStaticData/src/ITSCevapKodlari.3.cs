using RALSAREL.Common.Objects.Commercial.ITS;
using System.Collections.Generic;
using System.Runtime.Serialization.Json;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.RXMini;

namespace RALSAREL.Common.StaticData
{
    public static partial class ITSCevapKodlari
    {
        /// <summary>
        /// Never assigned in the code shown, so CevapKodlari returns null until something else in
        /// this partial class fills it.
        /// </summary>
        static List<ITSResponseCode> _cevapKodlari;

        public static List<ITSResponseCode> CevapKodlari
        {
            get { return _cevapKodlari; }
        }
        #region ITS Cevap listesi
        /// <summary>
        /// Holds strings, not ints, so a response code must be compared as text; both "00000" and
        /// "0" count as success.
        /// </summary>
        public static List<string> BasariliList = new List<string>() { "00000" , "0"};
        public static readonly int MAL_ALIMINA_UYGUN = 60010;
        public static readonly int UZERINIZE_KAYITLI = 60014;
        /// <summary>
        /// A response code in this list stops the sale.
        /// </summary>
        public static readonly List<int> SatisaIzinVerilmeyenKodlar = new List<int>() { 10205, 60021,60000 };
        #endregion
    }

}
