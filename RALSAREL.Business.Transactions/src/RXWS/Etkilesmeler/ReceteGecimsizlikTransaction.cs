/*
 * Sends only the request's UrunList to GetReceteGecimsizlik and wraps the returned yanit as the
 * item of a new arr_str_arr_str2 in resultHtml. Every failure, including a request of the wrong
 * type, ends in the catch with IsTransactionSuccess false.
 */
namespace RALSAREL.Business.Transactions.RXWS.Etkilesmeler
{
	using RALSAREL.Common.BusinessMessages;
	using RALSAREL.Common.BusinessMessages.RXWS.Etkilesmeler;
	using RALSAREL.Entegration.RXWSEntegration.Recete;
	using System;

	public class ReceteGecimsizlikTransaction: BaseBusinessTransaction
	{
		public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
		{
		    ReceteGecimsizlikResponse response = new ReceteGecimsizlikResponse();
		    try
		    {
		        ReceteGecimsizlikRequest request = RequestMessage as ReceteGecimsizlikRequest;
		        var couponInfo = GetReceteGecimsizlik.ExecuteTransaction(request.UrunList);
		        // The reply is wrapped so the response carries the container type rather than the
		        // raw yanit value.
		        response.resultHtml = new RALSAREL.Entegration.RXWSEntegration.RXWS.arr_str_arr_str2() { item = couponInfo.yanit };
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
