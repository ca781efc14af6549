using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Takas;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data;

namespace RALSAREL.Business.Transactions.Takas
{
    /// <summary>
    /// Lists the deleted invoice lines of the given swap invoices using inline SQL instead of a
    /// database function.
    /// </summary>
    public class TakasSilinenFaturaKalemListTransaction : BaseBusinessTransaction
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            TakasListDetailSelectRequest request = RequestMessage as TakasListDetailSelectRequest;
            TakasSilinenKalemListeResponse response = new TakasSilinenKalemListeResponse();

            var executer = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                // Each id is parsed as an Int64 and written back in invariant culture, so only
                // numeric text reaches the SQL; a non-numeric id throws FormatException.
                var idList = request.TakasIdList
                    .Select(x => Convert.ToInt64(x, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture))
                    .ToArray();

                // An empty id list produces "in ()", which the database rejects; the result then
                // comes back with IsValid false.
                var sql =
                    $"select * from ralsarel_tbl_takas_fatura_kalem_silinen where takas_fatura_id in ({string.Join(",", idList)}); ";

                var resultBag = executer.ExecuteReaderCommand(sql);

                if (resultBag.HasValue)
                {
                    response.TakasSilinenFaturaKalem =
                        MappingHelper.MapMultipleObject<ralsarel_tbl_takas_fatura_kalem_silinen>(resultBag.FirstTable);
                }

                // A rejected query comes back with IsValid false rather than as an exception.
                response.IsTransactionSuccess = resultBag.IsValid;
            }
            catch (Exception e)
            {
                // Failure is logged and IsTransactionSuccess is set to false, so callers can tell
                // failure from an empty result.
                response.IsTransactionSuccess = false;
                log.Error("[TakasSilinenFaturaKalemListTransaction] -  bir hata oluştu. ", e);
            }

            return response;
        }
    }
}
