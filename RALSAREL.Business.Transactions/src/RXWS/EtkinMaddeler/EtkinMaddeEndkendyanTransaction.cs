/*
 * Calls GetEtkinMaddeEndKendYan with two codes from the request, em_kod and endkendyan_kod. The
 * reply's yanit is wrapped as liste in a new arr_ikodmaddedurum. A failed call or a request of
 * another type leaves yanit unset and IsTransactionSuccess false.
 */
namespace RALSAREL.Business.Transactions.RXWS.EtkinMaddeler
{
	using RALSAREL.Common.BusinessMessages;
	using RALSAREL.Common.BusinessMessages.RXWS.EtkinMadde;
	using RALSAREL.Entegration.RXWSEntegration.EtkinMadde;
	using System;

	public class EtkinMaddeEndkendyanTransaction: BaseBusinessTransaction
	{
		public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
		{
			EtkinMaddeEndKendYanResponse response = new EtkinMaddeEndKendYanResponse();
		    try
		    {
		        EtkinMaddeEndKendYanRequest request = RequestMessage as EtkinMaddeEndKendYanRequest;
		        // The argument order follows the service method: em_kod first, then
		        // endkendyan_kod.
		        var couponInfo = GetEtkinMaddeEndKendYan.ExecuteTransaction(request.em_kod, request.endkendyan_kod);
		        response.yanit = new RALSAREL.Entegration.RXWSEntegration.RXWS.arr_ikodmaddedurum() { liste = couponInfo.yanit };
		        response.IsTransactionSuccess = true;
		    }
		    catch(Exception)
			{
				response.IsTransactionSuccess = false;
			}

			return response;
		}
	}
}
