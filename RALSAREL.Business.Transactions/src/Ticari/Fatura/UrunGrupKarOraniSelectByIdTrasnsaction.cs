/*
 * Returns the product-group profit rate for a product id. It calls
 * fun_urun_grup_karlilik_select_by_urun_id with _urun_id, passes the text of the first cell of the
 * first row to ConvertHelper.StrToDecimal, and stores the result as SelectedByIdItem. Failures are
 * written to a class-level logger.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.Objects.Commercial.Bill;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using RALSAREL.Common.Helpers;
using System.Reflection;

namespace RALSAREL.Business.Transactions.Ticari.Fatura
{
	public class UrunGrupKarOraniSelectByIdTrasnsaction : BaseBusinessTransaction
	{
		/// <summary>
		/// One logger per class, keyed by the declaring type, which reflection finds when the type
		/// is initialised.
		/// </summary>
		private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
		{
			ObjectSelectByIdRequest request = RequestMessage as ObjectSelectByIdRequest;
			ObjectSelectByIdResponse response = new ObjectSelectByIdResponse();

			var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
			try
			{
				ParameterBag parameters = new ParameterBag();
				parameters.AddNewParameter("_urun_id", request.id);

				var dataTableResult = commandExecuter.ExecuteSpReader("fun_urun_grup_karlilik_select_by_urun_id", parameters);
				// Success is set as soon as the query returns, so an exception during the
				// conversion below still switches it back to false in the catch.
				response.IsTransactionSuccess = true;

				if (dataTableResult.HasValue)
				{
					// The cell is converted to text first, so a DBNull reaches StrToDecimal as an
					// empty string.
					response.SelectedByIdItem = ConvertHelper.StrToDecimal(dataTableResult.FirstTable.Rows[0][0].ToString());
				}
			}
			catch (Exception ex)
			{
				log.Error("[UrunGrupKarOraniSelectByIdTrasnsaction] hata oluştu.", ex);
				response.IsTransactionSuccess = false;
			}

			return response;
		}
	}
}
