/*
 * Queries GetEtkinMaddeGruplar with the request's em_kod and grup_kod, then wraps the returned
 * yanit as item in a new arr_str2. Exceptions of any kind end in IsTransactionSuccess false with
 * yanit left unset.
 */
namespace RALSAREL.Business.Transactions.RXWS.EtkinMaddeler
{
	using RALSAREL.Common.BusinessMessages;
	using RALSAREL.Common.BusinessMessages.RXWS.EtkinMadde;
	using RALSAREL.Entegration.RXWSEntegration.EtkinMadde;
	using System;

	public class EtkinMaddeGruplarTransaction: BaseBusinessTransaction
	{
		public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
		{
			EtkinMaddeGruplarResponse response = new EtkinMaddeGruplarResponse();
		    try
		    {
		        EtkinMaddeGruplarRequest request = RequestMessage as EtkinMaddeGruplarRequest;
                var couponInfo = GetEtkinMaddeGruplar.ExecuteTransaction(request.em_kod, request.grup_kod);
		        // Unlike the liste-based wrappers elsewhere, this container exposes its content
		        // through item.
		        response.yanit = new RALSAREL.Entegration.RXWSEntegration.RXWS.arr_str2() { item = couponInfo.yanit };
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
