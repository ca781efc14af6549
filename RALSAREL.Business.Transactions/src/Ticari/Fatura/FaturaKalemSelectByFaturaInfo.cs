/*
 * Reads the detail lines of one invoice, identified by its id, invoice date and operation type,
 * via fun_fatura_kalem_get_by_fatura_info. The first result table is mapped to FaturaKalemDetail
 * objects. Unlike the id-only lookup, a failure is written to the class logger together with the
 * exception, and the response is marked failed.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Ticari.Fatura
{
    /// <summary>
    /// Fatura idsine göre fatura kalemleri bilgisi geri dönmek için kullanılan transactiondır
    /// </summary>
    public class FaturaKalemSelectByFaturaInfo : BaseBusinessTransaction
    {
        /// <summary>
        /// One logger for the class, named after the declaring type that reflection finds when the
        /// type is initialised.
        /// </summary>
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Bu method fatura id, fatura tarihi ve işlem tipine göre fatura kalemleri bilgisi geri döner
        /// </summary>
        /// <param name="RequestMessage"></param>
        /// <returns></returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var requestMessageTemp = RequestMessage as FaturaKalemGetByFaturaInfoRequest;
            var responseMessageTemp = new FaturaKalemGetByFaturaInfoResponse();
            ICommandExecuter cmndExec = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                ParameterBag parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_fatura_id", requestMessageTemp.FaturaId, false);
                parameterBag.AddNewParameter("_fatura_tarih", requestMessageTemp.FaturaTarih, false);
                parameterBag.AddNewParameter("_islem_tipi", requestMessageTemp.IslemTipi, false);
                var resultBag = cmndExec.ExecuteSpReader("fun_fatura_kalem_get_by_fatura_info", parameterBag);
                // Success is set as soon as the call returns; with no rows, FaturaKalemler keeps
                // its default.
                responseMessageTemp.IsTransactionSuccess = true;
                if (resultBag.HasValue)
                {
                    responseMessageTemp.FaturaKalemler = MappingHelper.MapMultipleObjectToArray<FaturaKalemDetail>(resultBag.FirstTable);
                }
            }
            catch (System.Exception ex)
            {
                responseMessageTemp.IsTransactionSuccess = false;
                // The bracketed tag in this message differs from the class name, so search the
                // logs for the tag itself.
                log.Error("[FaturaKalemSelectByFaturaIdFaturaTarihTransaction]: fatura id ve fatura tarihine göre fatura kalem sorgulaması sırasında bir hata ile karşılaşıldı. ", ex);
            }

            return responseMessageTemp;

        }
    }
}
