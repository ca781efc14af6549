/*
 * Looks up general-expense invoices through one stored function, filtered by current account, date
 * range and item id, and returns the rows as view objects. Filters left empty in the request are
 * sent as defaults: 0 for the two ids, and DateTime.MinValue and DateTime.MaxValue for the dates,
 * so an empty date range spans every representable date. No transaction is opened; it is a single
 * read.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;
using System;
using RALSAREL.Data.DBExecuter.DBBases;

namespace RALSAREL.Business.Transactions.Ticari.Fatura
{
    public class GenelGiderFaturaSelectByFilterTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Parameter names expected by fun_gg_fatura_filtre.
        /// </summary>
        private const string ggCariId = "_cari_id";
        private const string ggStartDate = "_start_date";
        private const string ggEndDate = "_end_date";
        private const string ggKalemId = "_gg_kalem_id";
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // A null or wrong-typed request makes the first parameter read throw; the catch logs
            // it and reports failure.
            GenelGiderFaturaSelectByFilterRequest request = RequestMessage as GenelGiderFaturaSelectByFilterRequest;

            ObjectSelectAllResponse response = new ObjectSelectAllResponse();

            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                ParameterBag parameters = new ParameterBag();
                // For example, a request with only cariId 12 sends _cari_id 12, _start_date
                // MinValue, _end_date MaxValue and _gg_kalem_id 0.
                parameters.AddNewParameter(ggCariId, request.cariId.HasValue ? request.cariId : (int?)0, false);
                parameters.AddNewParameter(ggStartDate, request.startDate.HasValue ? request.startDate.Value : DateTime.MinValue, false);
                parameters.AddNewParameter(ggEndDate, request.endDate.HasValue ? request.endDate.Value : DateTime.MaxValue, false);
                parameters.AddNewParameter(ggKalemId, request.ggKalemId.HasValue ? request.ggKalemId : (int?)0, false);
                ResultBag resultBag = commandExecuter.ExecuteSpReader("fun_gg_fatura_filtre", parameters);
                // When the function returns no rows, success is not set here and SelectedAllItem
                // keeps its initial value.
                if (resultBag.HasValue)
                {
                    // The rows are mapped to ralsarel_view_genel_gider_fatura, not the table type, so
                    // callers must cast to that view type.
                    response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_view_genel_gider_fatura>(resultBag.FirstTable);
                    response.IsTransactionSuccess = true;
                }
            }
            catch (Exception exce)
            {
                // Logged and returned with IsTransactionSuccess false; SelectedAllItem stays
                // unset.
                SystemHelpers.SaveExceptionLog(exce);
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
