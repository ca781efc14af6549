/*
 * Fetches one invoice line row for a product id by calling fun_urun_son_alis_select with _urun_id
 * and mapping the first returned row to ralsarel_tbl_fatura_kalem.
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
	public class UrunSonAlimSelectTransaciton : BaseBusinessTransaction
	{
		public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
		{
			ObjectSelectByIdRequest request = RequestMessage as ObjectSelectByIdRequest;
			ObjectSelectByIdResponse response = new ObjectSelectByIdResponse();

			var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
			try
			{
				ParameterBag parameters = new ParameterBag();
				parameters.AddNewParameter("_urun_id", request.id);

				var dataTableResult = commandExecuter.ExecuteSpReader("fun_urun_son_alis_select", parameters);
				if (dataTableResult.HasValue)
				{
					response.SelectedByIdItem = dataTableResult.FirstTable.Rows[0].MapSingleObject<ralsarel_tbl_fatura_kalem>();

					// Success is set only inside the HasValue branch. With no value, the flag is
					// not assigned here and keeps the value a new response starts with.
					response.IsTransactionSuccess = true;
				}
			}
			catch
			{
				response.IsTransactionSuccess = false;
			}

			return response;
		}
	}
}
