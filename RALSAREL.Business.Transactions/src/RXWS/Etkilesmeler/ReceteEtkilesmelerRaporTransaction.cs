/*
 * Asks the external service behind GetReceteEtkilesmelerRapor for a report on the request's
 * UrunList and its ten other fields, alkol through karaciger. The returned yanit is copied into
 * result. Any exception, including one from a missing request, sets IsTransactionSuccess to false
 * and leaves result unset.
 */
namespace RALSAREL.Business.Transactions.RXWS.Etkilesmeler
{
	using RALSAREL.Common.BusinessMessages;
	using RALSAREL.Common.BusinessMessages.RXWS.Etkilesmeler;
	using RALSAREL.Entegration.RXWSEntegration.Recete;

	public class ReceteEtkilesmelerRaporTransaction: BaseBusinessTransaction
	{
		public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
		{
		    ReceteEtkilesmelerRaporResponse response = new ReceteEtkilesmelerRaporResponse();
		    try
		    {
		        // The request type is ReceteEtkilesmelerRequest, not a report-specific type. Any
		        // other type becomes null here, and the next line then throws into the catch.
		        ReceteEtkilesmelerRequest request = RequestMessage as ReceteEtkilesmelerRequest;
                var result = GetReceteEtkilesmelerRapor.ExecuteTransaction(request.UrunList, request.alkol, request.greyfurt, request.kafein, request.tutun, request.digerbesinler, request.bobrek, request.diyaliz, request.emzirme, request.gebelik, request.karaciger);
		        response.result = result.yanit;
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
