/*
 * Passes the request's UrunList to GetReceteOzelDurumlar and stores the whole reply object in
 * Result, not its yanit. Any thrown exception only turns IsTransactionSuccess false.
 */
namespace RALSAREL.Business.Transactions.RXWS.Etkilesmeler
{
	using RALSAREL.Common.BusinessMessages;
	using RALSAREL.Common.BusinessMessages.RXWS.Etkilesmeler;
	using RALSAREL.Entegration.RXWSEntegration.Recete;

	public class ReceteOzelDurumlarTransaction: BaseBusinessTransaction
	{
		public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
		{
		    ReceteOzelDurumResponse response = new ReceteOzelDurumResponse();
		    try
		    {
		        // If requestMessage is not a ReceteOzelDurumRequest, request is null and the next
		        // line throws.
		        ReceteOzelDurumRequest request = requestMessage as ReceteOzelDurumRequest;
		        var result = GetReceteOzelDurumlar.ExecuteTransaction(request.UrunList);
		        response.Result = result;
		        response.IsTransactionSuccess = true;
		    }
		    catch
		    {
                response.IsTransactionSuccess = false;
            }

			return response;
		}
	}
}
