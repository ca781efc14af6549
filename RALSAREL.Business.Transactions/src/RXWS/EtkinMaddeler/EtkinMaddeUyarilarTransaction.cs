/*
 * Gets entries for one em_kod from GetEtkinMaddeUyarilar and wraps the returned yanit as liste in
 * a new arr_str_arrstr. Any exception is caught without logging and gives IsTransactionSuccess
 * false.
 */
namespace RALSAREL.Business.Transactions.RXWS.EtkinMaddeler
{
	using RALSAREL.Common.BusinessMessages;
	using RALSAREL.Common.BusinessMessages.RXWS.EtkinMadde;
	using RALSAREL.Entegration.RXWSEntegration.EtkinMadde;
	using System;

	public class EtkinMaddeUyarilarTransaction: BaseBusinessTransaction
	{
		public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
		{
			EtkinMaddeUyarilarResponse response = new EtkinMaddeUyarilarResponse();
		    try
		    {
		        EtkinMaddeUyarilarRequest request = RequestMessage as EtkinMaddeUyarilarRequest;
		        var couponInfo = GetEtkinMaddeUyarilar.ExecuteTransaction(request.em_kod);
		        // The wrapper is created only after the call returns, so a failed call never
		        // leaves a half-filled yanit.
		        response.yanit = new RALSAREL.Entegration.RXWSEntegration.RXWS.arr_str_arrstr() { liste = couponInfo.yanit };
		        response.IsTransactionSuccess = true;
		    }
		    catch (Exception)
			{
				response.IsTransactionSuccess = false;
			}

			return response;
		}
	}
}
