/*
 * Returns the filters offered for a filter type: the built-in defaults from FiltreHelper first,
 * then the stored filters of that type deserialized from their XML as T. Stored filters are added
 * only for types other than AlimKontrol and EDepoFatura. FilterType is an int that is cast to the
 * enum for the defaults and passed as-is to the procedure. On any exception, including one from a
 * null request, the error is logged and the response has neither items nor a true success flag.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Filters;
using RALSAREL.Data;
using RALSAREL.Data.DependencyController;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Business.Transactions.Common.Filtre
{
    public class FiltreSelectByFiltreTipiTransaction<T> : RALSAREL.Business.Transactions.BaseBusinessTransaction
        where T : RALSAREL.Common.Objects.Filters.BaseRALSARELFilter
    {
        /// <summary>
        /// This is the parameter name under which fun_filtre_selectbyfiltretipi receives the filter
        /// type.
        /// </summary>
        private const string Filter_Type = "_filtre_tipi";
        public override BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            var serviceRequest = RequestMessage as FiltreSelectByFiltreTipiRequest;
            var resultFilters = new List<BaseRALSARELFilter>();
            var serviceResponse = new FiltreSelectByFiltreTipiResponse();
            ICommandExecuter commandExecuter = Build.GetCommandExecuter(true);
            try
            {
                var defaultFilters = FiltreHelper.GetDefaultFilters((RALSAREL.Common.Objects.CommonObjects.Filters.RalsarelFilterEnum)serviceRequest.FilterType);
                resultFilters.AddRange(defaultFilters);

                // For AlimKontrol and EDepoFatura the result is only the defaults, and the
                // database is not queried.
                if (serviceRequest.FilterType != (int)RALSAREL.Common.Objects.CommonObjects.Filters.RalsarelFilterEnum.AlimKontrol
                    && serviceRequest.FilterType != (int)RALSAREL.Common.Objects.CommonObjects.Filters.RalsarelFilterEnum.EDepoFatura)
                {
                    ParameterBag paramBag = new ParameterBag();
                    paramBag.AddNewParameter(Filter_Type, serviceRequest.FilterType, false);
                    ResultBag resultBag = commandExecuter.ExecuteSpReader("fun_filtre_selectbyfiltretipi", paramBag);

                    if (resultBag.HasValue == true)
                    {
                        // Stored filters are sorted by filtre_ismi with the default string
                        // comparer. They are appended after the defaults, so the defaults always
                        // come first whatever their names.
                        ralsarel_tbl_filtre[] eFilters = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_filtre>(resultBag.FirstTable)
                            .OrderBy(OrderedFilter => OrderedFilter.filtre_ismi).ToArray();
                        if (eFilters != null)
                        {
                            foreach (var item in eFilters)
                            {
                                // Rows with empty XML are skipped. The row id replaces the
                                // FiltreID inside the XML, which was serialized before the insert
                                // assigned the id.
                                if (!string.IsNullOrEmpty(item.filtre_xml))
                                {
                                    var filter = RALSAREL.Common.Helpers.Serializer.Deserialize<T>(item.filtre_xml);
                                    filter.FiltreID = item.id;
                                    resultFilters.Add(filter);
                                }
                            }
                        }
                    }
                }

                serviceResponse.SelectedAllItem = resultFilters;
                serviceResponse.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                Logger.Error("Filtreleme Hatası:", ex);
            }
            return serviceResponse;
        }
    }
}
