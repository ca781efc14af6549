/*
 * Lists deleted emanet records. It passes two date ranges, a product id and a HastaId to
 * fun_silinen_emanetler_selectfiltered, then maps every returned row into
 * ralsarel_view_silinen_emanetler objects.
 */
using System.Linq;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Satis
{
    public class SilinenEmanetSelectFilteredTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as SilinenEmanetlerSelectFilteredRequest;

            var response = new SilinenEmanetlerSelectFilteredResponse();
            var commandExecuter = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                ParameterBag parameterBag = new ParameterBag();
                // All six filter values are passed as they arrive, so the stored function decides
                // how a null or empty value narrows the result.
                parameterBag.AddNewParameter("_emanet_start_date", request.EmanetStartDate);
                parameterBag.AddNewParameter("_emanet_end_date", request.EmanetEndDate);
                parameterBag.AddNewParameter("_islem_start_date", request.IslemStartDate);
                parameterBag.AddNewParameter("_islem_end_date", request.IslemEndDate);
                parameterBag.AddNewParameter("_urun_id", request.UrunId);
                parameterBag.AddNewParameter("_hasta_id", request.HastaId);

                var result = commandExecuter.ExecuteSpReader("fun_silinen_emanetler_selectfiltered", parameterBag);
                // Success does not depend on rows: with no match, EmanetList keeps whatever value
                // the response was created with.
                response.IsTransactionSuccess = true;
                if (result.HasValue)
                {
                    response.EmanetList = MappingHelper.MapMultipleObject<ralsarel_view_silinen_emanetler>(result.FirstTable).ToList();
                }
            }
            catch
            {
                // Exceptions, including the null request produced by a message of another type,
                // become a failed response without detail.
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
