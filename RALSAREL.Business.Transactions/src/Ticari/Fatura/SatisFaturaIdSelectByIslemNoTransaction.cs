/*
 * Looks up a sales invoice id from a transaction number. It calls
 * fun_satis_fatura_id_select_by_islem_no and reads the first cell of its first row into FaturaId.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Ticari.Fatura
{
	/// <summary>
	/// Satış faturasının id sini işlem nosuna göre döndürür.
	/// </summary>
	public class SatisFaturaIdSelectByIslemNoTransaction : BaseBusinessTransaction
	{
		public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
		{
			SatisFaturaIdSelectByIslemNoRequest request = RequestMessage as SatisFaturaIdSelectByIslemNoRequest;
			SatisFaturaIdSelectByIslemNoResponse response = new SatisFaturaIdSelectByIslemNoResponse();

			var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
			try
			{
				ParameterBag parameters = new ParameterBag();
				// The _islem_no parameter is filled from the request's ReceteNo.
				parameters.AddNewParameter("_islem_no", request.ReceteNo);

				var dataTableResult = commandExecuter.ExecuteSpReader("fun_satis_fatura_id_select_by_islem_no", parameters);
				if (dataTableResult.HasValue)
				{
					int faturaId = 0;
					// The cell goes through ToString and TryParse, so a DBNull or non-numeric
					// value gives 0 instead of an exception. For example, a cell holding 42 sets
					// FaturaId to 42, and a DBNull cell (empty string) leaves it 0.
					int.TryParse(dataTableResult.FirstTable.Rows[0][0].ToString(), out faturaId);
					response.FaturaId = faturaId;
				}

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
