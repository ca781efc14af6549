/*
 * Fetches the data for one etkinmadde_kod through GetEtkinMaddeTemelBilgiler and copies the
 * reply's yanit directly into the response. Any exception, including a null request, is swallowed
 * and reported only through IsTransactionSuccess false.
 */
namespace RALSAREL.Business.Transactions.RXWS.EtkinMaddeler
{
	using RALSAREL.Common.BusinessMessages;
	using RALSAREL.Common.BusinessMessages.RXWS.EtkinMadde;
	using RALSAREL.Entegration.RXWSEntegration.EtkinMadde;
	using System;

	public class EtkinMaddeTemelBilgilerTransaction: BaseBusinessTransaction
	{
		public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
		{
			EtkinMaddeTemelBilgilerResponse response = new EtkinMaddeTemelBilgilerResponse();
		    try
		    {
		        EtkinMaddeTemelBilgilerRequest request = RequestMessage as EtkinMaddeTemelBilgilerRequest;
		        // This request's key field is etkinmadde_kod, not the em_kod used by the sibling
		        // transactions.
		        var couponInfo = GetEtkinMaddeTemelBilgiler.ExecuteTransaction(request.etkinmadde_kod);
		        response.yanit = couponInfo.yanit;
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
