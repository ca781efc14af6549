/*
 * Updates one ITS hata record. It casts the request's UpdateItem to ralsarel_tbl_qr_kod_its_hata,
 * lets UpdateParametersBuilder turn it into parameters, and calls fun_qr_kod_its_hata_update.
 * Success only means no exception was thrown, and the object that was sent is echoed back.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers.ParameterHelper;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;

namespace RALSAREL.Business.Transactions.ITS.ITSLog
{
	public class ITSHataUpdateTransaction : BaseBusinessTransaction
	{
		public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
		{
			ObjectUpdateRequest myRequest = RequestMessage as ObjectUpdateRequest;
			ObjectUpdateResponse myResponse = new ObjectUpdateResponse();
			var its = myRequest.UpdateItem as ralsarel_tbl_qr_kod_its_hata;
			var executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

			try
			{
				// Parameter names and values come from UpdateParametersBuilder, not from names
				// written in this class.
				var myParameters = UpdateParametersBuilder.Build(its);
				executer.ExecuteSpReader("fun_qr_kod_its_hata_update", myParameters);

				myResponse.IsTransactionSuccess = true;
				// UpdatedItem is the object the caller sent, not a fresh read from the database.
				myResponse.UpdatedItem = its;
			}
			catch (Exception)
			{
				myResponse.IsTransactionSuccess = false;
			}

			return myResponse;
		}
	}
}
