/*
 * Looks up entries for one em_kod through GetEtkinMaddeEsAnlamlari and copies the reply's yanit
 * into the response unchanged. Any exception is caught, and only IsTransactionSuccess shows the
 * failure.
 */
namespace RALSAREL.Business.Transactions.RXWS.EtkinMaddeler
{
	using RALSAREL.Common.BusinessMessages;
	using RALSAREL.Common.BusinessMessages.RXWS.EtkinMadde;
	using RALSAREL.Entegration.RXWSEntegration.EtkinMadde;
	using System;

	public class EtkinMaddeEsAnlamlariTransaction: BaseBusinessTransaction
	{
		public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
		{
			EtkinMaddeEsAnlamlariResponse response = new EtkinMaddeEsAnlamlariResponse();
		    try
		    {
		        // The as cast yields null for a foreign request type, which makes the following
		        // access throw.
		        EtkinMaddeEsAnlamlariRequest request = RequestMessage as EtkinMaddeEsAnlamlariRequest;
		        var couponInfo = GetEtkinMaddeEsAnlamlari.ExecuteTransaction(request.em_kod);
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
