/*
 * Calls the stored function fun_satis_veresiye_islem_no_select with the request's IslemNo and
 * copies the boolean in its first result cell into the response's Veresiye flag. Exceptions are
 * logged and reported as a failed transaction rather than thrown.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
	public class SatisVeresiyeIslemNoSelectTransaction : BaseBusinessTransaction
	{
		private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
		{
			SatisVeresiyeIslemNoSelectRequest request = RequestMessage as SatisVeresiyeIslemNoSelectRequest;
			var response = new SatisVeresiyeIslemNoSelectResponse();

			ICommandExecuter ce = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
			try
			{
				ParameterBag pb = new ParameterBag();
				pb.AddNewParameter("_islem_no", request.IslemNo, false);
				var resultBag = ce.ExecuteSpReader("fun_satis_veresiye_islem_no_select", pb);
				// With no result, Veresiye keeps its default yet the transaction still counts as
				// successful.
				if (resultBag.HasValue)
				{
					// A DBNull or non-bool cell makes this cast throw, which the catch reports as
					// failure.
					bool result = (bool)resultBag.FirstTable.Rows[0][0];
					response.Veresiye = result;
				}
				response.IsTransactionSuccess = true;
			}
			catch (Exception ex)
			{
				response.IsTransactionSuccess = false;
				log.Error("[SatisVeresiyeIslemNoSelectTransaction] Veresiye kontrolü sırasında hata oluştu.", ex);
			}
			return response;
		}
	}
}
