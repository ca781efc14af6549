/*
 * Finds invoice ids from either a plain barcode or a QR code record, then loads each matching
 * invoice's view row through FaturaViewSelectByFaturaIdTransaction and returns them as a list. A
 * QR code wins: the barcode path runs only when QrCode is null and Barcod is non-empty. With
 * neither, no query runs and an empty list is returned as a success. Two private helpers find an
 * item in an array by matching id.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.Commercial.Bill;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.StaticData;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Collections.Generic;
using System.Data;

namespace RALSAREL.Business.Transactions.Ticari.Fatura
{
	public class GetFaturaByQrBarcodTransaction : BaseBusinessTransaction
	{
		/// <summary>
		/// Parameter name for the barcode lookup; the QR path names its five parameters inline.
		/// </summary>
		private const string BarcodColumn = "_barcod";

		public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
		{
			GetFaturaByQrBarcodRequest request = RequestMessage as GetFaturaByQrBarcodRequest;
			GetFaturaByQrBarcodResponse response = new GetFaturaByQrBarcodResponse();

			List<int> faturaIdList = new List<int>();
			List<ralsarel_view_faturalar> retList = new List<ralsarel_view_faturalar>();

			var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

			try
			{
				// Example: QrCode null and Barcod "" fails this test and also the QrCode != null
				// test, so faturaIdList stays empty.
				if (request.QrCode == null && !string.IsNullOrEmpty(request.Barcod))
				{
					ParameterBag parameters = new ParameterBag();
					parameters.AddNewParameter(BarcodColumn, request.Barcod);

					var dataTable = commandExecuter.ExecuteSpReader("fun_fatura_by_barcod_select", parameters);
					if (dataTable.HasValue)
					{
						foreach (DataRow dataRow in dataTable.FirstTable.Rows)
						{
							// Null ids are skipped. Any other first-column value is cast straight
							// to int, so a column of another type throws and the whole call fails.
							if (dataRow[0] != DBNull.Value)
							{
								faturaIdList.Add((int)dataRow[0]);
							}
						}
					}
				}
				else if (request.QrCode != null)
				{
					ParameterBag parameters = new ParameterBag();
					// All five QR fields are passed as given; fun_fatura_by_qr_select decides how
					// they are matched.
					parameters.AddNewParameter("_qr_code_id", request.QrCode.qr_code_id);
					parameters.AddNewParameter("_global_ticaret_numarasi", request.QrCode.global_ticaret_numarasi);
					parameters.AddNewParameter("_miad", request.QrCode.miad);
					parameters.AddNewParameter("_parti_numarasi", request.QrCode.parti_numarasi);
					parameters.AddNewParameter("_seri_numarasi", request.QrCode.seri_numarasi);

					var dataTable = commandExecuter.ExecuteSpReader("fun_fatura_by_qr_select", parameters);
					if (dataTable.HasValue)
					{
						foreach (DataRow dataRow in dataTable.FirstTable.Rows)
						{
							if (dataRow[0] != DBNull.Value)
							{
								faturaIdList.Add((int)dataRow[0]);
							}
						}
					}
				}

				// Each id gets its own select, so duplicate ids from the query give duplicate
				// rows, in query order.
				foreach (var item in faturaIdList)
				{
					FaturaViewSelectByFaturaIdTransaction selectByFaturaIdTransaction = new FaturaViewSelectByFaturaIdTransaction();
					ObjectSelectByIdRequest idRequest = new ObjectSelectByIdRequest();
					idRequest.Header = new BusinessRequestHeader();
					idRequest.id = item;
					ObjectSelectByIdResponse response1 = selectByFaturaIdTransaction.ExecuteTransaction(idRequest) as ObjectSelectByIdResponse;
					// The as-cast stores null when SelectedByIdItem is null or of another type, so
					// the list can contain null entries.
					retList.Add(response1.SelectedByIdItem as ralsarel_view_faturalar);
				}

				response.Faturalar = retList;

				response.IsTransactionSuccess = true;
			}
			catch
			{
				response.IsTransactionSuccess = false;
			}


			return response;
		}

		/// <summary>
		/// Kalemin varolan kalemler içinde olup olmadığını kontrol eder
		/// Eğer varsa varolan kalemi döndürür
		/// </summary>
		/// <param name="kalem">Kontrol edilecek kalem</param>
		/// <param name="exKalemArr">Varolan kalem listesi</param>
		/// <returns>Kalem zaten varsa varolan kaleği döndüerecek eyoksa null dönecek</returns>
		private FaturaKalemler GetExistKalem(FaturaKalemler kalem, FaturaKalemler[] exKalemArr)
		{
			// Linear scan by fatura_kalem_id where the first match wins. A null KalemBilgi on
			// either side throws.
			foreach (var item in exKalemArr)
			{
				if (item.KalemBilgi.fatura_kalem_id == kalem.KalemBilgi.fatura_kalem_id)
				{
					return item;
				}
			}

			return null;
		}

		/// <summary>
		/// Returns the first element of exQrCodeArr whose qr_code_id equals qrCode's, or null when
		/// none matches. The scan is linear in the array length.
		/// </summary>
		private ralsarel_tbl_qr_kod GetExistQrCode(ralsarel_tbl_qr_kod qrCode, ralsarel_tbl_qr_kod[] exQrCodeArr)
		{
			foreach (var item in exQrCodeArr)
			{
				if (item.qr_code_id == qrCode.qr_code_id)
				{
					return item;
				}
			}

			return null;
		}
	}
}
