using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter;
using RALSAREL.Data.DependencyController;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Common.StaticData
{
    /// <summary>
    /// Uygulama Il Fonksiyonları (Uygulama içerisindeki il ile alakalı bütün işlemler bu class ve static class üzerinden yürütülmelidir.)
    /// </summary>
    public static class Iller
    {

        /// <summary>
        /// İl Listesinin Tutuldugu Alan
        /// </summary>
        private static List<ralsarel_stt_il> _IlList = new List<ralsarel_stt_il>();

        /// <summary>
        /// Uygulama İl Listesinin sıfırlanıp yeni bilgilerle güncellendiği fonksiyon.
        /// </summary>
        public static void BuildData()
        {
            // A new list replaces the old one, so earlier readers of IlListesi keep the previous
            // contents.
            if (_IlList.Count != 0)
            {
                _IlList = new List<ralsarel_stt_il>();
            }

            var cmdExecutor = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                // Any exception is swallowed, leaving the list empty.
                var resultBag = cmdExecutor.ExecuteSpReader("fun_iller_select");
                if (resultBag.HasValue)
                {
                    _IlList = resultBag.FirstTable.MapMultipleObjectToArray<ralsarel_stt_il>().ToList();

                    // Sorted by il_adi with the default string comparison of the current culture,
                    // so lists built elsewhere show the same order.
                    _IlList = _IlList.OrderBy(ex => ex.il_adi).ToList();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Uygulama İl Listesi
        /// </summary>
        public static List<ralsarel_stt_il> IlListesi
        {
            get
            {
                return _IlList;
            }
        }
    }
}
