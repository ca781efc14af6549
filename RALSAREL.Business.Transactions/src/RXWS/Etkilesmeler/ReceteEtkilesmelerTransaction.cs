/*
 * Forwards the request's UrunList and its ten other fields, alkol through karaciger, to
 * GetReceteEtkilesmeler. The reply's yanit is copied into result. Any exception is caught and only
 * sets IsTransactionSuccess to false, so the caller gets a response object either way.
 */
namespace RALSAREL.Business.Transactions.RXWS.Etkilesmeler
{
	using RALSAREL.Common.BusinessMessages;
	using RALSAREL.Common.BusinessMessages.RXWS.Etkilesmeler;
	using RALSAREL.Entegration.RXWSEntegration.Recete;
	using System;

	public class ReceteEtkilesmelerTransaction: BaseBusinessTransaction
	{
		public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
		{
		    ReceteEtkilesmelerResponse response = new ReceteEtkilesmelerResponse();
		    try
		    {
		        // A null or differently typed RequestMessage gives null here, so the next line
		        // throws and the catch marks failure.
		        ReceteEtkilesmelerRequest request = RequestMessage as ReceteEtkilesmelerRequest;
		        var couponInfo = GetReceteEtkilesmeler.ExecuteTransaction(request.UrunList, request.alkol, request.greyfurt, request.kafein, request.tutun, request.digerbesinler, request.bobrek, request.diyaliz, request.emzirme, request.gebelik, request.karaciger);
		        response.result = couponInfo.yanit;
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
