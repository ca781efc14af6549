/*
 * Builds the built-in, non-editable invoice list filters offered for a filter type. Each is a
 * FaturaListesiFiltresi with a fixed negative FiltreID and a date range computed from DateTime.Now
 * at call time. GetDefaultFilters picks one of three private builders by type and copies its list
 * into a fresh result. FiltreSelectByFiltreTipiTransaction places these ahead of any stored
 * filters. Every call creates new objects, so callers can change them without affecting later
 * calls, and the ranges move with the clock.
 */
using RALSAREL.Common.Objects.CommonObjects.Filters;
using RALSAREL.Common.Objects.Filters;
using System;
using System.Collections.Generic;

namespace RALSAREL.Business.Transactions.Common.Filtre
{
    public class FiltreHelper
    {
        /// <summary>
        /// Alim and Satis share one set, while AlimKontrol and EDepoFatura each get their own. Any
        /// other value, including one not defined in the enum, yields an empty list rather than an
        /// error.
        /// </summary>
        public static List<BaseRALSARELFilter> GetDefaultFilters(RalsarelFilterEnum filterType)
        {
            List<BaseRALSARELFilter> resultFilters = new List<BaseRALSARELFilter>();
            if (filterType == RalsarelFilterEnum.Alim || filterType == RalsarelFilterEnum.Satis)
            {
                resultFilters.AddRange(GetDefaultAlimSatisFilters());
            }
            else if (filterType == RalsarelFilterEnum.AlimKontrol)
            {
                resultFilters.AddRange(GetDefaultAlimKontrolFilters());
            }
            else if (filterType == RalsarelFilterEnum.EDepoFatura)
            {
                resultFilters.AddRange(GetDefaultEfaturaKontrolFilters());
            }
            return resultFilters;
        }
        #region Filters
        /// <summary>
        /// Yields six filters in the order Özel, Tümü, Bugün, Son İki Hafta, Son Üç Gün, Son Ay,
        /// which is not their FiltreID order (-4, -3, -5, -2, -6, -1). All share
        /// GenelGiderAltAlanKodu -1, zero amount bounds, zero kind codes and ReceteTuruKodu "0";
        /// only the name, id and dates differ.
        /// </summary>
        private static List<BaseRALSARELFilter> GetDefaultAlimSatisFilters()
        {
            List<BaseRALSARELFilter> eFilters = new List<BaseRALSARELFilter>();
            // Özel has both dates at DateTime.MinValue. Unlike the other filters in this set, it
            // leaves CariAdiKodu at its default instead of setting it to 0.
            FaturaListesiFiltresi ozelFilter = new FaturaListesiFiltresi()
            {
                FiltreID = -4,
                FiltreIsmi = "Özel",
                EylemTuruKodu = 0,
                FaturaCesidiKodu = 0,
                FaturaTarihBaslangic = DateTime.MinValue,
                FaturaTarihBitis = DateTime.MinValue,
                GenelGiderAltAlanKodu = -1,
                TutarMinimum = decimal.Zero,
                TutarMaksimum = decimal.Zero,
                IsEditable = false,
                ReceteTuruKodu = "0"
            };
            eFilters.Add(ozelFilter);
            // Tümü spans DateTime.MinValue to DateTime.MaxValue, the widest range the type can
            // hold.
            FaturaListesiFiltresi tumFilter = new FaturaListesiFiltresi()
            {
                FiltreID = -3,
                FiltreIsmi = "Tümü",
                CariAdiKodu = 0,
                EylemTuruKodu = 0,
                FaturaCesidiKodu = 0,
                FaturaTarihBaslangic = DateTime.MinValue,
                FaturaTarihBitis = DateTime.MaxValue,
                GenelGiderAltAlanKodu = -1,
                TutarMinimum = decimal.Zero,
                TutarMaksimum = decimal.Zero,
                IsEditable = false,
                ReceteTuruKodu = "0"
            };
            eFilters.Add(tumFilter);
            // Start and end read DateTime.Now separately, so the end can be a few ticks later than
            // the start. Both keep the current time of day rather than midnight.
            FaturaListesiFiltresi gununFilter = new FaturaListesiFiltresi()
            {
                FiltreID = -5,
                FiltreIsmi = "Bugün",
                CariAdiKodu = 0,
                EylemTuruKodu = 0,
                FaturaCesidiKodu = 0,
                FaturaTarihBaslangic = DateTime.Now,
                FaturaTarihBitis = DateTime.Now,
                GenelGiderAltAlanKodu = -1,
                TutarMinimum = decimal.Zero,
                TutarMaksimum = decimal.Zero,
                IsEditable = false,
                ReceteTuruKodu = "0"
            };
            eFilters.Add(gununFilter);
            // The start is exactly 14 days before now: at 10:30 on the 20th it is 10:30 on the
            // 6th.
            FaturaListesiFiltresi son2HaftaFilter = new FaturaListesiFiltresi()
            {
                FiltreID = -2,
                FiltreIsmi = "Son İki Hafta",
                CariAdiKodu = 0,
                EylemTuruKodu = 0,
                FaturaCesidiKodu = 0,
                FaturaTarihBaslangic = DateTime.Now.AddDays(-14),
                FaturaTarihBitis = DateTime.Now,
                GenelGiderAltAlanKodu = -1,
                TutarMinimum = decimal.Zero,
                TutarMaksimum = decimal.Zero,
                IsEditable = false,
                ReceteTuruKodu = "0"
            };
            eFilters.Add(son2HaftaFilter);

            // The start goes back two days, not three. At 15:00 on the 10th the range runs from
            // 15:00 on the 8th to 15:00 on the 10th, which touches the three dates 8, 9 and 10.
            FaturaListesiFiltresi son3GunFilter = new FaturaListesiFiltresi()
            {
                FiltreID = -6,
                FiltreIsmi = "Son Üç Gün",
                CariAdiKodu = 0,
                EylemTuruKodu = 0,
                FaturaCesidiKodu = 0,
                FaturaTarihBaslangic = DateTime.Now.AddDays(-2),
                FaturaTarihBitis = DateTime.Now,
                GenelGiderAltAlanKodu = -1,
                TutarMinimum = decimal.Zero,
                TutarMaksimum = decimal.Zero,
                IsEditable = false,
                ReceteTuruKodu = "0"
            };
            eFilters.Add(son3GunFilter);

            // Subtracting Day - 1 days lands on the first of the current month at the current time
            // of day. On the 17th at 09:00 it subtracts 16 days to reach the 1st at 09:00; on the
            // 1st it subtracts nothing, so the range starts now.
            FaturaListesiFiltresi sonAyFilter = new FaturaListesiFiltresi()
            {
                FiltreID = -1,
                FiltreIsmi = "Son Ay",
                CariAdiKodu = 0,
                EylemTuruKodu = 0,
                FaturaCesidiKodu = 0,
                FaturaTarihBaslangic = DateTime.Now.AddDays(-1 * (DateTime.Now.Day - 1)),
                FaturaTarihBitis = DateTime.Now,
                GenelGiderAltAlanKodu = -1,
                TutarMinimum = decimal.Zero,
                TutarMaksimum = decimal.Zero,
                IsEditable = false,
                ReceteTuruKodu = "0"
            };
            eFilters.Add(sonAyFilter);
            return eFilters;
        }
        /// <summary>
        /// Yields Özel plus rolling 1, 3 and 6 month ranges, with FiltreIDs -4, -1, -2 and -3. Here
        /// -1 means a full month back, not the month-to-date range the same id has in the
        /// Alim/Satis set.
        /// </summary>
        private static List<BaseRALSARELFilter> GetDefaultAlimKontrolFilters()
        {
            List<BaseRALSARELFilter> eFilters = new List<BaseRALSARELFilter>();
            FaturaListesiFiltresi ozelFilter = new FaturaListesiFiltresi()
            {
                FiltreID = -4,
                FiltreIsmi = "Özel",
                EylemTuruKodu = 0,
                FaturaCesidiKodu = 0,
                FaturaTarihBaslangic = DateTime.MinValue,
                FaturaTarihBitis = DateTime.MinValue,
                GenelGiderAltAlanKodu = -1,
                TutarMinimum = decimal.Zero,
                TutarMaksimum = decimal.Zero,
                IsEditable = false,
                ReceteTuruKodu = "0"
            };
            eFilters.Add(ozelFilter);
            // AddMonths clamps to the last valid day, so on 31 March the start is 28 or 29
            // February at the current time. The same applies to the 3 and 6 month filters below.
            FaturaListesiFiltresi SonAyFilter = new FaturaListesiFiltresi()
            {
                FiltreID = -1,
                FiltreIsmi = "Son Ay",
                CariAdiKodu = 0,
                EylemTuruKodu = 0,
                FaturaCesidiKodu = 0,
                FaturaTarihBaslangic = DateTime.Now.AddMonths(-1),
                FaturaTarihBitis = DateTime.Now,
                GenelGiderAltAlanKodu = -1,
                TutarMinimum = decimal.Zero,
                TutarMaksimum = decimal.Zero,
                IsEditable = false,
                ReceteTuruKodu = "0"
            };
            eFilters.Add(SonAyFilter);
            FaturaListesiFiltresi Son3AyFilter = new FaturaListesiFiltresi()
            {
                FiltreID = -2,
                FiltreIsmi = "Son 3 Ay",
                CariAdiKodu = 0,
                EylemTuruKodu = 0,
                FaturaCesidiKodu = 0,
                FaturaTarihBaslangic = DateTime.Now.AddMonths(-3),
                FaturaTarihBitis = DateTime.Now,
                GenelGiderAltAlanKodu = -1,
                TutarMinimum = decimal.Zero,
                TutarMaksimum = decimal.Zero,
                IsEditable = false,
                ReceteTuruKodu = "0"
            };
            eFilters.Add(Son3AyFilter);
            FaturaListesiFiltresi Son6AyFilter = new FaturaListesiFiltresi()
            {
                FiltreID = -3,
                FiltreIsmi = "Son 6 Ay",
                CariAdiKodu = 0,
                EylemTuruKodu = 0,
                FaturaCesidiKodu = 0,
                FaturaTarihBaslangic = DateTime.Now.AddMonths(-6),
                FaturaTarihBitis = DateTime.Now,
                GenelGiderAltAlanKodu = -1,
                TutarMinimum = decimal.Zero,
                TutarMaksimum = decimal.Zero,
                IsEditable = false,
                ReceteTuruKodu = "0"
            };
            eFilters.Add(Son6AyFilter);
            return eFilters;
        }
        /// <summary>
        /// Yields Özel, Bugün, Son 3 Gün, Son 1 Hafta and Son 1 Ay. The ids carry different
        /// meanings than in the other sets: -1 is Bugün here but Son Ay elsewhere, and -5 is Son 1
        /// Ay here but Bugün in the Alim/Satis set. An id alone therefore does not identify a
        /// default filter without its type.
        /// </summary>
        private static List<BaseRALSARELFilter> GetDefaultEfaturaKontrolFilters()
        {
            List<BaseRALSARELFilter> eFilters = new List<BaseRALSARELFilter>();
            FaturaListesiFiltresi ozelFilter = new FaturaListesiFiltresi()
            {
                FiltreID = -4,
                FiltreIsmi = "Özel",
                EylemTuruKodu = 0,
                FaturaCesidiKodu = 0,
                FaturaTarihBaslangic = DateTime.MinValue,
                FaturaTarihBitis = DateTime.MinValue,
                GenelGiderAltAlanKodu = -1,
                TutarMinimum = decimal.Zero,
                TutarMaksimum = decimal.Zero,
                IsEditable = false,
                ReceteTuruKodu = "0"
            };
            eFilters.Add(ozelFilter);
            FaturaListesiFiltresi BugunFilter = new FaturaListesiFiltresi()
            {
                FiltreID = -1,
                FiltreIsmi = "Bugün",
                CariAdiKodu = 0,
                EylemTuruKodu = 0,
                FaturaCesidiKodu = 0,
                FaturaTarihBaslangic = DateTime.Now,
                FaturaTarihBitis = DateTime.Now,
                GenelGiderAltAlanKodu = -1,
                TutarMinimum = decimal.Zero,
                TutarMaksimum = decimal.Zero,
                IsEditable = false,
                ReceteTuruKodu = "0"
            };
            eFilters.Add(BugunFilter);
            // This one subtracts three full days, one more than the Son Üç Gün filter of the
            // Alim/Satis set: at 15:00 on the 10th it starts at 15:00 on the 7th.
            FaturaListesiFiltresi Son3GünFilter = new FaturaListesiFiltresi()
            {
                FiltreID = -2,
                FiltreIsmi = "Son 3 Gün",
                CariAdiKodu = 0,
                EylemTuruKodu = 0,
                FaturaCesidiKodu = 0,
                FaturaTarihBaslangic = DateTime.Now.AddDays(-3),
                FaturaTarihBitis = DateTime.Now,
                GenelGiderAltAlanKodu = -1,
                TutarMinimum = decimal.Zero,
                TutarMaksimum = decimal.Zero,
                IsEditable = false,
                ReceteTuruKodu = "0"
            };
            eFilters.Add(Son3GünFilter);
            FaturaListesiFiltresi Son1HaftaFilter = new FaturaListesiFiltresi()
            {
                FiltreID = -3,
                FiltreIsmi = "Son 1 Hafta",
                CariAdiKodu = 0,
                EylemTuruKodu = 0,
                FaturaCesidiKodu = 0,
                FaturaTarihBaslangic = DateTime.Now.AddDays(-7),
                FaturaTarihBitis = DateTime.Now,
                GenelGiderAltAlanKodu = -1,
                TutarMinimum = decimal.Zero,
                TutarMaksimum = decimal.Zero,
                IsEditable = false,
                ReceteTuruKodu = "0"
            };
            eFilters.Add(Son1HaftaFilter);
            // Uses the same rolling one-month start as the Son Ay filter of the AlimKontrol set,
            // including AddMonths clamping at month end.
            FaturaListesiFiltresi Son1AyFilter = new FaturaListesiFiltresi()
            {
                FiltreID = -5,
                FiltreIsmi = "Son 1 Ay",
                CariAdiKodu = 0,
                EylemTuruKodu = 0,
                FaturaCesidiKodu = 0,
                FaturaTarihBaslangic = DateTime.Now.AddMonths(-1),
                FaturaTarihBitis = DateTime.Now,
                GenelGiderAltAlanKodu = -1,
                TutarMinimum = decimal.Zero,
                TutarMaksimum = decimal.Zero,
                IsEditable = false,
                ReceteTuruKodu = "0"
            };
            eFilters.Add(Son1AyFilter);
            return eFilters;
        }
        #endregion
    }
}
