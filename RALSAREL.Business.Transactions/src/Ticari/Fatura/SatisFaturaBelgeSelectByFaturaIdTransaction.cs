/*
 * Reads the document details of a sales invoice by its id through
 * fun_satis_fatura_belge_select_by_fatura_id and maps the first row to
 * ralsarel_view_belge_bilgileri on the response. On an exception, the failure is logged with the
 * exception before IsTransactionSuccess is set to false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.Objects.Commercial;
using RALSAREL.Common.Objects.Commercial.Bill;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.StaticData;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Common.Helpers;
using System;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Common.BusinessMessages.CommonMessages;

namespace RALSAREL.Business.Transactions.Ticari.Fatura
{
	public class SatisFaturaBelgeSelectByFaturaIdTransaction : BaseBusinessTransaction
	{
		public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
		{
			ObjectSelectByIdRequest request = RequestMessage as ObjectSelectByIdRequest;
			ObjectSelectByIdResponse response = new ObjectSelectByIdResponse();

			var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
			try
			{
				ParameterBag parameters = new ParameterBag();
				// The request's generic id is sent as the invoice id.
				parameters.AddNewParameter("_id", request.id);

				var dataTableResult = commandExecuter.ExecuteSpReader("fun_satis_fatura_belge_select_by_fatura_id", parameters);
				if (dataTableResult.HasValue)
				{
					// Only the first row is used. When HasValue is false, SelectedByIdItem stays
					// unset and success is still reported.
					response.SelectedByIdItem = dataTableResult.FirstTable.Rows[0].MapSingleObject<ralsarel_view_belge_bilgileri>();
				}

				response.IsTransactionSuccess = true;
			}
			catch (Exception ex)
			{
				response.IsTransactionSuccess = false;
				Logger.Error("[SatisFaturaBelgeSelectByFaturaIdTransaction] satışın belge bilgisi sorgulanırken bir hata ile karşılaşıldı.", ex);
			}

			return response;
		}
	}
}
