/*
 * Reads the lines of one invoice by calling fun_fatura_kalem_get_by_fatura_id with the request's
 * FaturaId, and maps the first result table to an array of line views. Success is set once the
 * call returns. An empty result leaves FaturaKalemler unassigned, and any exception only clears
 * the flag, with nothing logged.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Ticari.Fatura
{
    /// <summary>
    /// Verilen fatura numarasına karşılık olarak fatura kalemlerini DB üzerinden alan transaction
    /// </summary>
    public class FaturaKalemSelectByFaturaIdTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Bu method filtreleme sonucuna göre fatura kalemleri bilgisi geri döner
        /// </summary>
        /// <param name="RequestMessage"></param>
        /// <returns></returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // The request type is named in full because it comes from
            // RALSAREL.Common.BusinessMessages.
            var requestMessageTemp = RequestMessage as RALSAREL.Common.BusinessMessages.FaturaKalemGetByFaturaIdRequest;
            var responseMessageTemp = new FaturaKalemGetByFaturaIdResponse();
            ICommandExecuter cmndExec = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {

                ParameterBag parameterBag = new ParameterBag();
                // FaturaKalemWithUrunSelectTransaction calls the same database function with the
                // same parameter name, but maps the rows to the table type instead of this view
                // type.
                parameterBag.AddNewParameter("_fatura_id", requestMessageTemp.FaturaId, false);
                var resultBag = cmndExec.ExecuteSpReader("fun_fatura_kalem_get_by_fatura_id", parameterBag);
                responseMessageTemp.IsTransactionSuccess = true;
                if (resultBag.HasValue)
                {
                    responseMessageTemp.FaturaKalemler = MappingHelper.MapMultipleObjectToArray<ralsarel_view_faturakalemler>(resultBag.FirstTable);
                }
            }
            catch (System.Exception)
            {
                responseMessageTemp.IsTransactionSuccess = false;
            }

            return responseMessageTemp;

        }
    }
}
