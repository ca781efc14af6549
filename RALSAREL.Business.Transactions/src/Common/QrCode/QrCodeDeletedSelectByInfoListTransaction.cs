/*
 * Looks up deleted QR code records for a list of codes and writes each found record's qr_code_id
 * back onto the matching request item. Three parallel lists go to fun_qr_kod_silinen_list_select:
 * trade number, lot and serial. The response then returns the request's own QrKodInfoList object
 * after those updates. IsTransactionSuccess becomes true only when the reader reports a value, and
 * false on any exception.
 */
using System.Linq;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Common.QrCode
{
	public class QrCodeDeletedSelectByInfoListTransaction : BaseBusinessTransaction
	{
		public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
		{
			var deletedQrKodListRequest = RequestMessage as DeletedQrKodGetByInfoListRequest;
			var deletedQrKodResponse = new DeletedQrKodGetByInfoListResponse();
			var command = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
			try
			{
				// The three lists share the order of QrKodInfoList, one entry per item, so index i
				// in each list describes the same code.
				var global_ticaret_no_list = deletedQrKodListRequest.QrKodInfoList.Select(ex => ex.global_ticaret_numarasi).ToList();
				var parti_no_list = deletedQrKodListRequest.QrKodInfoList.Select(ex => ex.parti_numarasi).ToList();
				var seri_no_list = deletedQrKodListRequest.QrKodInfoList.Select(ex => ex.seri_numarasi).ToList();

				var parameters = new ParameterBag();
				parameters.AddNewParameter("_global_ticaret_no_list", global_ticaret_no_list);
				parameters.AddNewParameter("_parti_no_list", parti_no_list);
				parameters.AddNewParameter("_seri_no_list", seri_no_list);

				var result = command.ExecuteSpReader("fun_qr_kod_silinen_list_select", parameters);
				if (result.HasValue)
				{
					var deletedQrCodes = MappingHelper.MapMultipleObject<ralsarel_tbl_qr_kod_silinenler>(result.FirstTable);
					foreach (var qrSilinen in deletedQrCodes)
					{
						// Only the first item equal on trade number, lot and serial is updated.
						// Duplicate items, and items with no deleted record, keep the qr_code_id
						// they arrived with.
						var qrKodUpdateBilgi = deletedQrKodListRequest.QrKodInfoList
							.Where(ex => ex.global_ticaret_numarasi == qrSilinen.global_ticaret_numarasi
						   && ex.parti_numarasi == qrSilinen.parti_numarasi
						   && ex.seri_numarasi == qrSilinen.seri_numarasi).FirstOrDefault();
						if (qrKodUpdateBilgi != null)
						{
							qrKodUpdateBilgi.qr_code_id = qrSilinen.qr_code_id;
						}
					}
					// The request's list object itself is handed to the response, so the caller's
					// request shows the same updated ids.
					deletedQrKodResponse.QrKodInfoList = deletedQrKodListRequest.QrKodInfoList;
					deletedQrKodResponse.IsTransactionSuccess = true;
				}
			}
			catch
			{
				deletedQrKodResponse.IsTransactionSuccess = false;
			}
			return deletedQrKodResponse;
		}
	}
}
