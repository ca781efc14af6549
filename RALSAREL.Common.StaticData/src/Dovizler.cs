/*
 * Keeps an in-memory list of currency rates that BuildData fills from the file or feed named by
 * the DovizKurlariLinki setting, with rates from ralsarel_tbl_kur taking precedence. DovizListesi
 * and GetGuncelKur read that shared list, so they return empty results until BuildData has run
 * successfully. GetDbKur is the database step of BuildData but can also be called on its own.
 */
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data.DBExecuter;
using RALSAREL.Data.DependencyController;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;

namespace RALSAREL.Common.StaticData
{
    public static class Dovizler
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private static List<Tarih_DateCurrency> _DovizList = new List<Tarih_DateCurrency>();

        /// <summary>
        /// Replaces the rate list with the feed read from the DovizKurlariLinki setting, fills in
        /// missing selling rates, then lets rates stored in ralsarel_tbl_kur override it. If the feed
        /// fails, the previous list is kept and the error only logged.
        /// </summary>
        public static void BuildData()
        {
            var deger = new Tarih_Date();
            try
            {
                var tarihDate = GenericSerializeHelper.DeserializeObjectFromFile<Tarih_Date>(ConfigurationManager.AppSettings["DovizKurlariLinki"]);
                if (tarihDate != null && tarihDate.Currency != null)
                {
                    // The list is replaced only after a non-null deserialization. The loops below
                    // then change these item objects in place.
                    _DovizList = tarihDate.Currency.ToList();
                    // If both selling rates are empty, the banknote rate defaults to "1,00". If
                    // only the banknote rate is empty, it takes the forex rate, so a banknote rate
                    // of "" with a forex rate of "34,50" becomes "34,50".
                    foreach (var item in DovizListesi)
                    {
                        if (item.BanknoteSelling == null || item.BanknoteSelling.Length == 0)
                        {
                            if (item.ForexSelling == null || item.ForexSelling.Length == 0)
                            {
                                item.BanknoteSelling = "1,00";
                                continue;
                            }
                        }
                        if (item.BanknoteSelling == null || item.BanknoteSelling.Length == 0)
                        {
                            item.BanknoteSelling = item.ForexSelling;
                        }
                    }

                    // An exception here reaches the catch below after _DovizList has already been
                    // replaced, which leaves the feed rates in place without database overrides.
                    var veriTabanıKurlar = GetDbKur();
                    if (veriTabanıKurlar != null)
                    {
                        foreach (var item in DovizListesi)
                        {
                            // Kod and kur_sembol are matched with plain string equality, so case
                            // and spacing must agree.
                            if (veriTabanıKurlar.Any(x => x.kur_sembol == item.Kod))
                            {
                                // For a duplicated symbol in ralsarel_tbl_kur, the first row found is
                                // the one used.
                                item.BanknoteSelling = ConvertHelper.DecimalToStr(veriTabanıKurlar.FirstOrDefault(x => x.kur_sembol == item.Kod).kur_deger);
                            }
                        }
                    }

                }
                else
                {
                    log.Error("[BuildData] Merkez Bankasından Kur Verileri alınamadı.");
                }
            }
            catch (Exception ex)
            {
                log.Error("[BuildData] Merkez Bankasından Kur Verileri alınırken hata oluştu.", ex);
            }
        }

        public static List<Tarih_DateCurrency> DovizListesi
        {
            get
            {
                return _DovizList;
            }
        }

        /// <summary>
        /// Returns null for an unknown code or before BuildData has filled the list.
        /// </summary>
        public static Tarih_DateCurrency GetGuncelKur(string kod)
        {
            return DovizListesi.FirstOrDefault(x => x.Kod == kod);
        }

        /// <summary>
        /// Returns null instead of an empty array when the query yields no result.
        /// </summary>
        public static ralsarel_tbl_kur[] GetDbKur()
        {
            var resultBag = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true).ExecuteReaderCommand("select * FROM ralsarel_tbl_kur");
            if (resultBag.HasValue)
            {
                return resultBag.FirstTable.MapMultipleObjectToArray<ralsarel_tbl_kur>();
            }
            return null;

        }

    }
}
