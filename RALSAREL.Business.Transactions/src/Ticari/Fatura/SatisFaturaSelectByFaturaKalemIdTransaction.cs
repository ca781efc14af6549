/*
 * Fetches the sales invoice that owns a sales line. It calls fun_satis_fatura_get_by_kalem_id with
 * the request id as _satis_kalem_id and maps the first row to ralsarel_tbl_satis_fatura. Any
 * exception is caught without setting the success flag, so IsTransactionSuccess keeps the value a
 * new response starts with.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.Objects.Commercial.Bill;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.StaticData;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Common.Helpers;


namespace RALSAREL.Business.Transactions.Ticari.Fatura
{
	public class SatisFaturaSelectByFaturaKalemIdTransaction : BaseBusinessTransaction
	{
		private const string fatura_id_column = "_id";

		public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
		{
			ObjectSelectByIdRequest request = RequestMessage as ObjectSelectByIdRequest;
			ObjectSelectByIdResponse response = new ObjectSelectByIdResponse();

			var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
			try
			{
				ParameterBag parameters = new ParameterBag();
				parameters.AddNewParameter("_satis_kalem_id", request.id);

				var dataTableResult = commandExecuter.ExecuteSpReader("fun_satis_fatura_get_by_kalem_id", parameters);
				if (dataTableResult.HasValue)
				{
					// Only the first row is read. When HasValue is false, the item is left unset
					// and the call still reports success.
					response.SelectedByIdItem = dataTableResult.FirstTable.Rows[0].MapSingleObject<ralsarel_tbl_satis_fatura>();
				}
				response.IsTransactionSuccess = true;
			}
			catch
			{
			}

			return response;
		}
	}
}
