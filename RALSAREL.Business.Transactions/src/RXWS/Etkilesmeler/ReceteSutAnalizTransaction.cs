/*
 * Sends the request's UrunList to GetReceteSutAnaliz and wraps the returned yanit as liste in a
 * new arr_sutanaliz, stored in resultHtml. Exceptions are swallowed, and only IsTransactionSuccess
 * records that the call failed.
 */
namespace RALSAREL.Business.Transactions.RXWS.Etkilesmeler
{
	using RALSAREL.Common.BusinessMessages;
	using RALSAREL.Common.BusinessMessages.RXWS.Etkilesmeler;
	using RALSAREL.Entegration.RXWSEntegration.Recete;
	using System;

	public class ReceteSutAnalizTransaction: BaseBusinessTransaction
	{
		public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
		{
		    ReceteSutAnalizResponse response = new ReceteSutAnalizResponse();
		    try
		    {
		        ReceteSutAnalizRequest request = RequestMessage as ReceteSutAnalizRequest;
		        var couponInfo = GetReceteSutAnaliz.ExecuteTransaction(request.UrunList);
		        // On success, resultHtml is always a new wrapper object, even when the service
		        // returns a null liste.
		        response.resultHtml = new RALSAREL.Entegration.RXWSEntegration.RXWS.arr_sutanaliz() { liste = couponInfo.yanit };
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
