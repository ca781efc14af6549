/*
 * Loads one general-expense invoice header and its line items for a single invoice id. It makes
 * two stored-function reads on one command executer and fills the response from each. Both reads
 * send the same id under the same parameter name. An exception in either read sets
 * IsTransactionSuccess to false, and anything already mapped stays on the response.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Common.Helpers;

namespace RALSAREL.Business.Transactions.Ticari.Fatura
{
	public class GenelGiderWithKalemTransaction : BaseBusinessTransaction
	{

		/// <summary>
		/// Parameter name under which both stored functions receive the invoice id.
		/// </summary>
		private const string faturaId = "_gg_fatura_id";

		public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
		{
			GenelGiderWithKalemRequest request = RequestMessage as GenelGiderWithKalemRequest;
			GenelGiderWithKalemResponse response = new GenelGiderWithKalemResponse();

			var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

			try
			{
				ParameterBag parameters = new ParameterBag();
				parameters.AddNewParameter(faturaId, request.ggFaturaId);

				var dataTableResult = commandExecuter.ExecuteSpReader("fun_genel_gider_fatura_select", parameters);
				if (dataTableResult.HasValue)
				{
					// Only the first returned row is mapped. When HasValue is false the header
					// stays unset, but the call still reports success.
					response.ggFaturaBilgi = dataTableResult.FirstTable.Rows[0].MapSingleObject<ralsarel_tbl_genel_gider_fatura>();
				}

				// A new bag is built for the second call, holding the same single parameter.
				parameters = new ParameterBag();
				parameters.AddNewParameter(faturaId, request.ggFaturaId);

				var dataTableResult1 = commandExecuter.ExecuteSpReader("fun_genel_gider_fatura_kalem_select", parameters);
				if (dataTableResult1.HasValue)
				{
					// Every row of the first table becomes one line item, in the order the
					// function returns them.
					response.ggFaturaKalemler = dataTableResult1.FirstTable.MapMultipleObjectToArray<ralsarel_tbl_genel_gider_fatura_kalemler>();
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
