/*
 * Sends request.SatisFaturaIdList, as a single parameter, to a database function and reports
 * success when the function returns a result. The request type is KurumFaturaIptalRequest, the
 * same family as the institution invoice cancel.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class SatisKurumFaturaReceteFaturaIptalTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            KurumFaturaIptalRequest request = requestMessage as KurumFaturaIptalRequest;
            KurumFaturaIptalResponse response = new KurumFaturaIptalResponse();
            var _iExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                // A null or empty list skips the call, and IsTransactionSuccess is then never set,
                // so it keeps the response's initial value.
                if (request.SatisFaturaIdList != null && request.SatisFaturaIdList.Count>0)
                {
                    var paramBag = new ParameterBag();
                    paramBag.AddNewParameter("_fatura_id_list", request.SatisFaturaIdList);

                    var result = _iExecuter.ExecuteSpReader("fun_satis_fatura_recete_fatura_iptal", paramBag);
                    // Success depends only on whether a result came back, not on how many invoices
                    // it covers.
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
