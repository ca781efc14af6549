/*
 * Searches via GetEkinMaddeBul with the request's searchText. It returns the matches wrapped in an
 * arr_kodmadde and the service's toplamkayit as kayit_sayisi. On any exception neither field is
 * set and IsTransactionSuccess is false.
 */
namespace RALSAREL.Business.Transactions.RXWS.EtkinMaddeler
{
	using RALSAREL.Common.BusinessMessages;
	using RALSAREL.Common.BusinessMessages.RXWS.EtkinMadde;
	using RALSAREL.Entegration.RXWSEntegration.EtkinMadde;
	using System;

	public class EtkinMaddeBulTransaction: BaseBusinessTransaction
	{
		public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
		{
			EtkinMaddeBulResponse response = new EtkinMaddeBulResponse();
			try
			{
			    EtkinMaddeBulRequest request = RequestMessage as EtkinMaddeBulRequest;
                var couponInfo = GetEkinMaddeBul.ExecuteTransaction(request.searchText);
				response.yanit = new RALSAREL.Entegration.RXWSEntegration.RXWS.arr_kodmadde() { liste = couponInfo.yanit };
				// kayit_sayisi comes from the service's total, not from counting the returned
				// list.
				response.kayit_sayisi = couponInfo.toplamkayit;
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
