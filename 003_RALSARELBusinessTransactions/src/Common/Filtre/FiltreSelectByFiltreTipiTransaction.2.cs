using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Filters;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Common.Filtre
{
    /// <summary>
    /// Returns the invoice list filters for a filter type: fixed built-in sets for types 10 and 11,
    /// otherwise the standard built-ins followed by the user's saved filters.
    /// </summary>
    public class FiltreSelectByFiltreTipiTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Parameter name expected by fun_filtre_selectbyfiltretipi.
        /// </summary>
        private const string Filter_Type = "_filtre_tipi";
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as FiltreSelectByFiltreTipiRequest;
            var response = new FiltreSelectByFiltreTipiResponse();

            var command = DependencyController.Build.GetCommandExecuter(true);

            try
            {
                List<FaturaListesiFiltresi> faturaListesiFiltresis;

                // Type 10 yields only the purchase-control built-ins; no saved filters are read.
                if (request.FilterType == 10)
                {
                    faturaListesiFiltresis = GetDefaultAlimKontrolFilters();
                }

                else if (request.FilterType == 11)
                {
                    // Type 11 yields only the e-invoice control built-ins; no saved filters are
                    // read.
                    faturaListesiFiltresis = GetDefaultEfaturaKontrolFilters();
                }
                else
                {
                    var parameterBag = new ParameterBag();
                    parameterBag.AddNewParameter(Filter_Type, request.FilterType);

                    var result = command.ExecuteSpReader("fun_filtre_selectbyfiltretipi", parameterBag);

                    // Built-ins come first, so saved filters always follow them in the list.
                    faturaListesiFiltresis = GetDefaultFilters();

                    if (result.HasValue)
                    {
                        // Saved filters are ordered by name before conversion, so they appear
                        // alphabetically after the built-ins.
                        var ownedFilters =
                            FiltreHelper.GetPresentationFilters(
                                MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_filtre>(result.FirstTable).OrderBy(
                                    OrderedFilter => OrderedFilter.filtre_ismi).ToArray());
                        faturaListesiFiltresis.AddRange(ownedFilters);
                    }
                }

                // An exception skips this assignment, leaving SelectedAllItem unset and
                // IsTransactionSuccess at its default.
                response.SelectedAllItem = faturaListesiFiltresis;
                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
            }
            return response;
        }

        /// <summary>
        /// Built-in filters use negative ids so they cannot clash with saved filters, and none is
        /// editable. The list order is the display order, not the id order.
        /// </summary>
        private static List<FaturaListesiFiltresi> GetDefaultFilters()
        {
            var returnedFilters = new List<FaturaListesiFiltresi>();

            // "Özel" starts with both dates at DateTime.MinValue, and it sets no CariAdiKodu,
            // unlike the other built-ins.
            returnedFilters.Add(new FaturaListesiFiltresi
            {
                FiltreID = -4,
                FiltreIsmi = "Özel",
                EylemTuruKodu = 0,
                FaturaCesidiKodu = 0,
                FaturaTarihBaslangic = DateTime.MinValue,
                FaturaTarihBitis = DateTime.MinValue,
                GenelGiderAltAlanKodu = -1,
                TutarMinimum = 0,
                TutarMaksimum = 0,
                IsEditable = false,
                ReceteTuruKodu = "0"
            });

            // "Tümü" spans MinValue to MaxValue, so no invoice date is excluded.
            returnedFilters.Add(new FaturaListesiFiltresi
            {
                FiltreID = -3,
                FiltreIsmi = "Tümü",
                CariAdiKodu = 0,
                EylemTuruKodu = 0,
                FaturaCesidiKodu = 0,
                FaturaTarihBaslangic = DateTime.MinValue,
                FaturaTarihBitis = DateTime.MaxValue,
                GenelGiderAltAlanKodu = -1,
                TutarMinimum = 0,
                TutarMaksimum = 0,
                IsEditable = false,
                ReceteTuruKodu = "0"
            });

            // Start and end are both the current moment, time included, not midnight.
            returnedFilters.Add(
              new FaturaListesiFiltresi
              {
                  FiltreID = -5,
                  FiltreIsmi = "Bugün",
                  CariAdiKodu = 0,
                  EylemTuruKodu = 0,
                  FaturaCesidiKodu = 0,
                  FaturaTarihBaslangic = DateTime.Now,
                  FaturaTarihBitis = DateTime.Now,
                  GenelGiderAltAlanKodu = -1,
                  TutarMinimum = 0,
                  TutarMaksimum = 0,
                  IsEditable = false,
                  ReceteTuruKodu = "0"
              });

            // Fourteen days back from now, keeping the current time of day.
            returnedFilters.Add(
                new FaturaListesiFiltresi
                {
                    FiltreID = -2,
                    FiltreIsmi = "Son İki Hafta",
                    CariAdiKodu = 0,
                    EylemTuruKodu = 0,
                    FaturaCesidiKodu = 0,
                    FaturaTarihBaslangic = DateTime.Now.AddDays(-14),
                    FaturaTarihBitis = DateTime.Now,
                    GenelGiderAltAlanKodu = -1,
                    TutarMinimum = 0,
                    TutarMaksimum = 0,
                    IsEditable = false,
                    ReceteTuruKodu = "0"
                });

            // AddDays(-2) gives three calendar days counting today: on the 10th the range starts
            // on the 8th.
            returnedFilters.Add(
                 new FaturaListesiFiltresi
                 {
                     FiltreID = -6,
                     FiltreIsmi = "Son Üç Gün",
                     CariAdiKodu = 0,
                     EylemTuruKodu = 0,
                     FaturaCesidiKodu = 0,
                     FaturaTarihBaslangic = DateTime.Now.AddDays(-2),
                     FaturaTarihBitis = DateTime.Now,
                     GenelGiderAltAlanKodu = -1,
                     TutarMinimum = 0,
                     TutarMaksimum = 0,
                     IsEditable = false,
                     ReceteTuruKodu = "0"
                 });

            // Goes back to day 1 of the current month, keeping the time of day: on the 17th it
            // subtracts 16 days. This is the month so far, not the last 30 days.
            returnedFilters.Add(new FaturaListesiFiltresi
            {
                FiltreID = -1,
                FiltreIsmi = "Son Ay",
                CariAdiKodu = 0,
                EylemTuruKodu = 0,
                FaturaCesidiKodu = 0,
                FaturaTarihBaslangic = DateTime.Now.AddDays((-1) * (DateTime.Now.Day - 1)),
                FaturaTarihBitis = DateTime.Now,
                GenelGiderAltAlanKodu = -1,
                TutarMinimum = 0,
                TutarMaksimum = 0,
                IsEditable = false,
                ReceteTuruKodu = "0"
            });

            return returnedFilters;
        }

        /// <summary>
        /// Built-ins for filter type 10. These reuse ids -1 to -4 with different meanings than in
        /// GetDefaultFilters, so an id is only meaningful together with its filter type.
        /// </summary>
        private static List<FaturaListesiFiltresi> GetDefaultAlimKontrolFilters()
        {
            var returnedFilters = new List<FaturaListesiFiltresi>();

            returnedFilters.Add(new FaturaListesiFiltresi
            {
                FiltreID = -4,
                FiltreIsmi = "Özel",
                EylemTuruKodu = 0,
                FaturaCesidiKodu = 0,
                FaturaTarihBaslangic = DateTime.MinValue,
                FaturaTarihBitis = DateTime.MinValue,
                GenelGiderAltAlanKodu = -1,
                TutarMinimum = 0,
                TutarMaksimum = 0,
                IsEditable = false,
                ReceteTuruKodu = "0"
            });

            returnedFilters.Add(new FaturaListesiFiltresi
            {
                FiltreID = -1,
                FiltreIsmi = "Son Ay",
                CariAdiKodu = 0,
                EylemTuruKodu = 0,
                FaturaCesidiKodu = 0,
                FaturaTarihBaslangic = DateTime.Now.AddMonths(-1),
                FaturaTarihBitis = DateTime.Now,
                GenelGiderAltAlanKodu = -1,
                TutarMinimum = 0,
                TutarMaksimum = 0,
                IsEditable = false,
                ReceteTuruKodu = "0"
            });

            returnedFilters.Add(new FaturaListesiFiltresi
            {
                FiltreID = -2,
                FiltreIsmi = "Son 3 Ay",
                CariAdiKodu = 0,
                EylemTuruKodu = 0,
                FaturaCesidiKodu = 0,
                FaturaTarihBaslangic = DateTime.Now.AddMonths(-3),
                FaturaTarihBitis = DateTime.Now,
                GenelGiderAltAlanKodu = -1,
                TutarMinimum = 0,
                TutarMaksimum = 0,
                IsEditable = false,
                ReceteTuruKodu = "0"
            });

            returnedFilters.Add(new FaturaListesiFiltresi
            {
                FiltreID = -3,
                FiltreIsmi = "Son 6 Ay",
                CariAdiKodu = 0,
                EylemTuruKodu = 0,
                FaturaCesidiKodu = 0,
                FaturaTarihBaslangic = DateTime.Now.AddMonths(-6),
                FaturaTarihBitis = DateTime.Now,
                GenelGiderAltAlanKodu = -1,
                TutarMinimum = 0,
                TutarMaksimum = 0,
                IsEditable = false,
                ReceteTuruKodu = "0"
            });

            return returnedFilters;
        }

        /// <summary>
        /// Built-ins for filter type 11. Here -1 is "Bugün" and -5 is "Son 1 Ay", unlike the other
        /// sets.
        /// </summary>
        private static List<FaturaListesiFiltresi> GetDefaultEfaturaKontrolFilters()
        {
            var returnedFilters = new List<FaturaListesiFiltresi>();

            returnedFilters.Add(new FaturaListesiFiltresi
            {
                FiltreID = -4,
                FiltreIsmi = "Özel",
                EylemTuruKodu = 0,
                FaturaCesidiKodu = 0,
                FaturaTarihBaslangic = DateTime.MinValue,
                FaturaTarihBitis = DateTime.MinValue,
                GenelGiderAltAlanKodu = -1,
                TutarMinimum = 0,
                TutarMaksimum = 0,
                IsEditable = false,
                ReceteTuruKodu = "0"
            });

            returnedFilters.Add(new FaturaListesiFiltresi
            {
                FiltreID = -1,
                FiltreIsmi = "Bugün",
                CariAdiKodu = 0,
                EylemTuruKodu = 0,
                FaturaCesidiKodu = 0,
                FaturaTarihBaslangic = DateTime.Now,
                FaturaTarihBitis = DateTime.Now,
                GenelGiderAltAlanKodu = -1,
                TutarMinimum = 0,
                TutarMaksimum = 0,
                IsEditable = false,
                ReceteTuruKodu = "0"
            });

            returnedFilters.Add(new FaturaListesiFiltresi
            {
                FiltreID = -2,
                FiltreIsmi = "Son 3 Gün",
                CariAdiKodu = 0,
                EylemTuruKodu = 0,
                FaturaCesidiKodu = 0,
                FaturaTarihBaslangic = DateTime.Now.AddDays(-3),
                FaturaTarihBitis = DateTime.Now,
                GenelGiderAltAlanKodu = -1,
                TutarMinimum = 0,
                TutarMaksimum = 0,
                IsEditable = false,
                ReceteTuruKodu = "0"
            });

            returnedFilters.Add(new FaturaListesiFiltresi
            {
                FiltreID = -3,
                FiltreIsmi = "Son 1 Hafta",
                CariAdiKodu = 0,
                EylemTuruKodu = 0,
                FaturaCesidiKodu = 0,
                FaturaTarihBaslangic = DateTime.Now.AddDays(-7),
                FaturaTarihBitis = DateTime.Now,
                GenelGiderAltAlanKodu = -1,
                TutarMinimum = 0,
                TutarMaksimum = 0,
                IsEditable = false,
                ReceteTuruKodu = "0"
            });

            returnedFilters.Add(new FaturaListesiFiltresi
            {
                FiltreID = -5,
                FiltreIsmi = "Son 1 Ay",
                CariAdiKodu = 0,
                EylemTuruKodu = 0,
                FaturaCesidiKodu = 0,
                FaturaTarihBaslangic = DateTime.Now.AddMonths(-1),
                FaturaTarihBitis = DateTime.Now,
                GenelGiderAltAlanKodu = -1,
                TutarMinimum = 0,
                TutarMaksimum = 0,
                IsEditable = false,
                ReceteTuruKodu = "0"
            });

            return returnedFilters;
        }

    }
}
