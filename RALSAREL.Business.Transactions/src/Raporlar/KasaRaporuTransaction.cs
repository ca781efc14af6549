/*
 * Runs the cash report query for one type and a date range and returns its rows as a list of kasa
 * movement view records. Both request dates pass through ConvertHelper.DateMinDateFixer and are
 * written back onto the request. They are then bound with tipi as the three parameters of
 * fun_kasa_raporlari_select.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Raporlar;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using System;
using System.Linq;

namespace RALSAREL.Business.Transactions.Raporlar
{
    public class KasaRaporuTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            KasaRaporuRequest request = RequestMessage as KasaRaporuRequest;

            KasaRaporuResponse response = new KasaRaporuResponse();

            // The dates are adjusted on the request object itself, so the caller sees the adjusted
            // values after the call.
            request.endDate = ConvertHelper.DateMinDateFixer(request.endDate);
            request.startDate = ConvertHelper.DateMinDateFixer(request.startDate);

            var commandExecuter = Build.GetCommandExecuter();
            try
            {
                var parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_tipi", request.tipi);
                parameterBag.AddNewParameter("_start_date", request.startDate);
                parameterBag.AddNewParameter("_end_date", request.endDate);
                var resultExecuter = commandExecuter.ExecuteSpReader("fun_kasa_raporlari_select", parameterBag);

                // Success is set true only when the function returned a result; an empty result
                // leaves the flag as constructed, and an exception sets it false.
                if (resultExecuter.HasValue)
                {
                    response.IsTransactionSuccess = true;
                    response.kasaHareketList = MappingHelper.MapMultipleObjectToArray<ralsarel_view_kasa_hareket>(resultExecuter.FirstTable).ToList();
                }

            }
            catch (Exception)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
