/*
 * Holds the company list, loaded from the fun_firmalar_select stored procedure into a static list,
 * and defines RalsarelFirma, the row type that builds an upper-cased SearchText from madde.
 * BuildData must run before FirmaListesi holds any entries.
 */
using RALSAREL.Common.Constants.Enums;
using RALSAREL.Common.Helpers;
using RALSAREL.Data.DBExecuter;
using RALSAREL.Data.DependencyController;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using RALSAREL.Common.Objects.DataBaseTypes;
using static RALSAREL.Common.Constants.Enums.ProjectEnums;
using RALSAREL.Common.Objects.Helpers;

namespace RALSAREL.Common.StaticData
{
    /// <summary>
    /// Uygulama Firma Fonksiyonları (Uygulama içerisindeki firma ile alakalı bütün işlemler bu class ve static class üzerinden yürütülmelidir.)
    /// </summary>
    public static class Firmalar
    {

        /// <summary>
        /// Firma Listesinin Tutuldugu Alan
        /// </summary>
        private static List<RalsarelFirma> _FirmaList = new List<RalsarelFirma>();

        /// <summary>
        /// Uygulama Firma Listesinin sıfırlanıp yeni bilgilerle güncellendiği fonksiyon.
        /// </summary>
        public static void BuildData()
        {
            // The list is cleared before loading, so a failed load leaves it empty rather than
            // stale.
            if (_FirmaList.Count != 0)
            {
                _FirmaList = new List<RalsarelFirma>();
            }

            // This call is outside the try, so a failure to get an executor propagates to the
            // caller, while errors from the procedure call are swallowed.
            var cmdExecutor = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var resultBag = cmdExecutor.ExecuteSpReader("fun_firmalar_select");
                if (resultBag.HasValue)
                {
                    _FirmaList = resultBag.FirstTable.MapMultipleObjectToArray<RalsarelFirma>().ToList();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Uygulama firma Listesi
        /// </summary>
        public static List<RalsarelFirma> FirmaListesi
        {
            get
            {
                return _FirmaList;
            }
        }
    }

    [Serializable]
    public class RalsarelFirma : ralsarel_view_firma
    {
        public int firma_id { get; set; }
        public string SearchText { get; set; }

        public RalsarelFirma()
        {
            // The handler fires only when the base type raises PropertyChanged.
            this.PropertyChanged += Firma_PropertyChanged;
        }

        private void Firma_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {

            // The handler removes itself after the first madde change, so SearchText reflects only
            // the first value assigned and later edits to madde leave it unchanged.
            if (e.PropertyName == "madde")
            {
                // A null madde leaves SearchText null.
                this.SearchText = this.madde != null ? UppercaseHelper.ToUpperCaseString(this.madde) : this.madde;
                this.PropertyChanged -= Firma_PropertyChanged;
            }
        }
    }
}
