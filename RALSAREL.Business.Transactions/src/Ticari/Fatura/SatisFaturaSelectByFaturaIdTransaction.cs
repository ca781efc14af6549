/*
 * Reads one sales invoice row by id through a database function and returns it as the response's
 * selected item, mapped to the sales invoice table type.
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
	/// <summary>
	/// Loads a sales invoice header by its id.
	/// </summary>
	public class SatisFaturaSelectByFaturaIdTransaction : BaseBusinessTransaction
	{
		private const string fatura_id_column = "_id";

		public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
		{
			// If the request is not an ObjectSelectByIdRequest, request is null, so reading its id
			// throws inside the try and the empty catch swallows it.
			ObjectSelectByIdRequest request = RequestMessage as ObjectSelectByIdRequest;
			ObjectSelectByIdResponse response = new ObjectSelectByIdResponse();

			var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
			try
			{
				ParameterBag parameters = new ParameterBag();
				parameters.AddNewParameter(fatura_id_column, request.id);

				var dataTableResult = commandExecuter.ExecuteSpReader("fun_satis_fatura_select_by_id", parameters);
				if (dataTableResult.HasValue)
				{
					// Only the first row is mapped; when the function returns no rows,
					// SelectedByIdItem stays unset but success is still reported.
					response.SelectedByIdItem = dataTableResult.FirstTable.Rows[0].MapSingleObject<ralsarel_tbl_satis_fatura>();
				}
				// The catch is empty, so on error IsTransactionSuccess keeps its initial value and
				// nothing is logged.
				response.IsTransactionSuccess = true;
			}
			catch
			{
			}

			return response;
		}
	}
}
