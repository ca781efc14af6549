/*
 * Looks up product static data by barcode and product id through the
 * fun_mustahzar_select_barkod_and_id stored function. Matching rows are mapped to
 * ralsarel_view_mustahzar_static_data. No match is still a success, and any exception is logged
 * and reported as IsTransactionSuccess = false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Reflection;

namespace RALSAREL.Business.Transactions.Urun
{
    public class MustahzarSelectByBarkodTransaction : BaseBusinessTransaction
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByBarkodRequest _request = RequestMessage as ObjectSelectByBarkodRequest;
            ObjectSelectAllResponse _response = new ObjectSelectAllResponse();

            ICommandExecuter commandExecuter = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag parameters = new ParameterBag();
                // Both values are always sent, so the stored function decides how the barcode and
                // the id combine. A null request throws here and ends as a logged failure.
                parameters.AddNewParameter("_barkod", _request.barkod, false);
                parameters.AddNewParameter("_urun_id", _request.id, false);
                var data = commandExecuter.ExecuteSpReader("fun_mustahzar_select_barkod_and_id", parameters);
                // With no rows, SelectedAllItem stays unset, but IsTransactionSuccess is still set
                // to true below.
                if (data.HasValue)
                {
                    _response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_view_mustahzar_static_data>(data.FirstTable);
                }

                _response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                _response.IsTransactionSuccess = false;
                // Only the log holds the exception. The response has no error text.
                log.Error($"Mustahzar arama işleminde hata oluştu.", ex);
            }

            return _response;
        }
    }
}
