/*
 * Cancels an institution invoice by passing request.FaturaId to a database function. Success is
 * reported when that function returns a result.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class SatisKurumFaturaIptalTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            KurumFaturaPaketIptalRequest request = requestMessage as KurumFaturaPaketIptalRequest;
            KurumFaturaPaketIptalResponse response = new KurumFaturaPaketIptalResponse();
            var _iExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                // An id of zero or below skips the call entirely, and IsTransactionSuccess is then
                // never set, so it keeps the response's initial value. For FaturaId 0, nothing is
                // sent to the database.
                if (request.FaturaId > 0)
                {
                    var paramBag = new ParameterBag();
                    paramBag.AddNewParameter("_kurum_fatura_id", request.FaturaId);

                    var result = _iExecuter.ExecuteSpReader("fun_kurum_fatura_iptal", paramBag);
                    // Success depends only on whether a result came back, not on what it contains.
                    if (result.HasValue)
                    {
                        response.IsTransactionSuccess = true;
                    }
                    else
                    {
                        response.IsTransactionSuccess = false;
                    }
                }
            }
            catch (System.Exception)
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }

        /// <summary>
        /// Always returns true without looking at the request.
        /// </summary>
        public bool SpecifiedNullControl(BaseBusinessRequest requestMessage)
        {
            return true;
        }
    }
}
