/*
 * Builds a list of invoices, each with its header and lines, by running
 * FaturaKalemWithUrunSelectTransaction once for each requested id. The two results of each run are
 * copied into a new Faturalar. Entries follow the order of FaturaIdList, so a repeated id gives a
 * repeated entry. An exception anywhere in the loop leaves response.Faturalar unassigned and
 * IsTransactionSuccess false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.Commercial.Bill;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Common.StaticData;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System.Collections.Generic;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.BusinessMessages.CommonMessages;

namespace RALSAREL.Business.Transactions.Ticari.Fatura
{
	public class GetFaturaByIdListTransaction : BaseBusinessTransaction
	{
		public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
		{
			GetFaturaByIdListRequest request = RequestMessage as GetFaturaByIdListRequest;
			GetFaturaByIdListResponse response = new GetFaturaByIdListResponse();

			List<Faturalar> returnList = new List<Faturalar>();

			var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

			try
			{
				foreach (var item in request.FaturaIdList)
				{
					FaturaKalemWithUrunSelectTransaction transaction = new FaturaKalemWithUrunSelectTransaction();
					FaturaKalemWithUrunRequest request1 = new FaturaKalemWithUrunRequest();
					// Each inner request gets a new empty header, and the nested transaction is
					// called directly, so the outer request's header is not carried over.
					request1.Header = new BusinessRequestHeader();
					request1.FaturaId = item;
					// The inner success flag is not looked at; whatever FaturaBilgi and
					// FaturaKalemler the inner response holds are copied. If the cast yields null,
					// reading its fields throws and the whole call fails.
					FaturaKalemWithUrunResponse response1 = transaction.ExecuteTransaction(request1) as FaturaKalemWithUrunResponse;
					Faturalar faturalar = new Faturalar();
					faturalar.FaturaBilgi = response1.FaturaBilgi;
					faturalar.FaturaKalemler = response1.FaturaKalemler;

					returnList.Add(faturalar);
				}

				response.Faturalar = returnList;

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
