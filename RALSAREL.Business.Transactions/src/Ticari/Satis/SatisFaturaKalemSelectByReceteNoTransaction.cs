/*
 * Returns the sale invoice lines that match a prescription number through one stored-function
 * call. KalemList is always set on success, as an empty list when nothing matches, so callers can
 * enumerate it directly. On any exception the response is marked failed and the error is written
 * to the class logger.
 */
using System;
using RALSAREL.Common.Objects.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;
using RALSAREL.Common.Objects.Logs;
using System.Reflection;
using System.Linq;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
	public class SatisFaturaKalemSelectByReceteNoTransaction : BaseBusinessTransaction
	{
		public override BaseBusinessResponse ExecuteTransaction (BaseBusinessRequest requestMessage = null)
		{
			var request = requestMessage as SatisFaturaKalemSelectByReceteNoRequest;
			var response = new SatisFaturaKalemListResponse();

			try 
			{
				ICommandExecuter manager = Build.GetCommandExecuter();

				ParameterBag bag = new ParameterBag();

				// The prescription number is sent under the _islem_no parameter name that the
				// stored function expects.
				bag.AddNewParameter("_islem_no",request.ReceteNo);

				var data = manager.ExecuteSpReader("fun_satis_fatura_kalem_get_by_recete_no",bag);

				if(data.HasValue)
				{
					response.KalemList = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_satis_fatura_kalem>(data.FirstTable).ToList();
				}
				else
				{
					// An empty list instead of null when no rows match keeps the response shape
					// the same in both cases.
					response.KalemList = new System.Collections.Generic.List<ralsarel_tbl_satis_fatura_kalem>();
				}

				response.IsTransactionSuccess = true;
			}
			catch (Exception ex) 
			{
				response.IsTransactionSuccess = false;

				log.Error("[SatisFaturaKalemSelectByReceteNoTransaction]: Reçete Numarasına Göre Kalem Bilgisi Alınırken Hata Oluştu. ",ex);
			}

			return response;
		}

		/// <summary>
		/// Instance field: in a field initializer GetCurrentMethod returns the constructor, so
		/// DeclaringType resolves to this class and names the logger after it.
		/// </summary>
		private RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
	}
}
