using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using RALSAREL.Common.Constants;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Common.Helpers.Mustahzar
{
    /// <summary>
    /// Product (mustahzar) lookups and checks shared by the transactions. Database reads go through
    /// the product functions named in SPNames, with "_"-prefixed parameters as everywhere else.
    /// </summary>
    public static class MustahzarHelper
    {
        /// <summary>Kaynak 1 marks a product that comes from the RX drug database (its price is kept by RX).</summary>
        private const int RxKaynak = 1;

        public static bool isRxUrunu(ralsarel_tbl_mustahzar_temel urun)
        {
            return urun != null && urun.kaynak == RxKaynak;
        }

        public static bool isRxUrunu(ralsarel_view_mustahzar_static_data urun)
        {
            return urun != null && urun.kaynak == RxKaynak;
        }

        /// <summary>The second uparams flag tells the origin: '1' domestic, '2' foreign, '0' unknown.</summary>
        public static bool YabanciIlacKontrol(ralsarel_view_mustahzar_static_data urun)
        {
            return urun?.uparams != null && urun.uparams.Length > 1 && urun.uparams[1] == '2';
        }

        public static string ToUpperCaseString(string value)
        {
            return ConvertHelper.ToUpperCaseString(value);
        }

        /// <summary>The static-data view of a product row: the properties of the same name are copied.</summary>
        public static ralsarel_view_mustahzar_static_data ConvertToStaticDataObject(ralsarel_tbl_mustahzar_temel urun)
        {
            return GenericFunctions.CopyToObject<ralsarel_view_mustahzar_static_data>(urun);
        }

        /// <summary>The stored product row of the product; null when there is none.</summary>
        public static ralsarel_tbl_mustahzar_temel MustahzarDetayGetir(ralsarel_view_mustahzar_static_data urun)
        {
            var bag = new ParameterBag();
            bag.AddNewParameter("_urun_id", urun.urun_id);
            var result = Data.DependencyController.Build.GetCommandExecuter().ExecuteSpReader(SPNames.fun_mustahzar_temel_select_by_id, bag);
            return result.HasValue ? result.FirstTable.Rows[0].MapSingleObject<ralsarel_tbl_mustahzar_temel>() : null;
        }

        public static List<ralsarel_tbl_ek_barkod> GetEkBarkodByUrunId(int urunId)
        {
            var bag = new ParameterBag();
            bag.AddNewParameter("_urun_id", urunId);
            var result = Data.DependencyController.Build.GetCommandExecuter().ExecuteSpReader(SPNames.fun_ek_barkod_selectbyurunid, bag);
            return result.HasValue ? result.FirstTable.MapMultipleObject<ralsarel_tbl_ek_barkod>() : new List<ralsarel_tbl_ek_barkod>();
        }

        /// <summary>Unit cost of the last stock entry of the product up to the date (today when null); 0 if none.</summary>
        public static decimal SonGirisMaliyetGetir(int urunId, DateTime? tarih = null)
        {
            return MaliyetGetir(SPNames.fun_mustahzar_son_giris_maliyet_getir, urunId, tarih);
        }

        /// <summary>Unit cost of the last purchase of the product up to the date (today when null); 0 if none.</summary>
        public static decimal SonAlimMaliyetGetir(ralsarel_view_mustahzar_static_data urun, DateTime? kontrolTarih = null)
        {
            return MaliyetGetir(SPNames.fun_mustahzar_son_alim_maliyet_getir, urun.urun_id, kontrolTarih);
        }

        /// <summary>Unit cost on the purchase invoice line the packet came in with; 0 if none.</summary>
        public static decimal AlisFaturaAlimMaliyetGetir(ralsarel_tbl_qr_kod qrKod)
        {
            var bag = new ParameterBag();
            bag.AddNewParameter("_urun_id", qrKod.urun_id);
            bag.AddNewParameter("_alis_fatura_kalem_id", qrKod.alis_fatura_kalem_id);
            return ScalarDecimal(SPNames.fun_mustahzar_alim_maliyet_getir, bag);
        }

        /// <summary>
        /// Ids of the products that match every filter given: urunTuru (1 or 2, 0 any), ATC code,
        /// shelf, company (0 any), user groups and keywords (empty lists match all).
        /// </summary>
        public static List<int> UrunFiltrele(int urunTuru, string atcKodu, string rafYeri, int firmaId, List<int> kullaniciGrupList, List<int> keywordList)
        {
            var bag = new ParameterBag();
            bag.AddNewParameter("_urun_turu", urunTuru);
            bag.AddNewParameter("_atc_kodu", atcKodu ?? string.Empty);
            bag.AddNewParameter("_raf_yeri", rafYeri ?? string.Empty);
            bag.AddNewParameter("_firma_id", firmaId);
            bag.AddNewParameter("_urun_grup_id_list", kullaniciGrupList ?? new List<int>());
            bag.AddNewParameter("_keyword_list", keywordList ?? new List<int>());
            var result = Data.DependencyController.Build.GetCommandExecuter().ExecuteSpReader(SPNames.fun_mustahzar_temel_filtrele, bag);
            if (!result.HasValue)
                return new List<int>();
            return result.FirstTable.Rows.Cast<DataRow>().Where(r => r[0] != DBNull.Value).Select(r => Convert.ToInt32(r[0])).ToList();
        }

        private static decimal MaliyetGetir(string functionName, int urunId, DateTime? tarih)
        {
            var bag = new ParameterBag();
            bag.AddNewParameter("_urun_id", urunId);
            bag.AddNewParameter("_tarih", tarih ?? DateTime.Now);
            return ScalarDecimal(functionName, bag);
        }

        private static decimal ScalarDecimal(string functionName, ParameterBag bag)
        {
            var result = Data.DependencyController.Build.GetCommandExecuter().ExecuteSpReader(functionName, bag);
            if (!result.HasValue || result.FirstTable.Rows[0][0] == DBNull.Value)
                return 0;
            return Convert.ToDecimal(result.FirstTable.Rows[0][0]);
        }
    }
}
