/*
 * Looks up sales invoice list rows through one of three database functions, picked by which
 * request field is filled, and maps every row of the first result table into the response's
 * Faturalar array. Each branch builds its own parameter bag and runs it through the command
 * executer from the dependency controller. When the function returns no rows, Faturalar stays
 * unset. Any exception in the lookup or the mapping sets the success flag to false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.StaticData;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System.Collections.Generic;
using RALSAREL.Common.Helpers;

namespace RALSAREL.Business.Transactions.Ticari.Fatura
{
	/// <summary>
	/// Finds sales invoices by QR code first, then barcode, then invoice number, using the first
	/// criterion that is present.
	/// </summary>
	public class GetSatisFaturaByQrBarcodTransaction : BaseBusinessTransaction
	{
		/// <summary>
		/// Parameter names for the barcode and invoice number functions; the QR branch writes its
		/// parameter names inline.
		/// </summary>
		private const string BarcodColumn = "_barcod";
		private const string FaturaNoColumn = "_fatura_no";

		public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
		{
			GetSatisFaturaByQrBarcodRequest request = RequestMessage as GetSatisFaturaByQrBarcodRequest;
			GetSatisFaturaByQrBarcodResponse response = new GetSatisFaturaByQrBarcodResponse();

			List<int> faturaIdList = new List<int>();

			var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

			try
			{
				// A QR object is used even when Barcod or FaturaNo is also filled, and its five
				// fields go to the function as separate parameters, with qr_code_id sent under
				// _id.
				if (request.QrCode != null)
				{
					ParameterBag parameters = new ParameterBag();
					parameters.AddNewParameter("_id", request.QrCode.qr_code_id);
					parameters.AddNewParameter("_global_ticaret_numarasi", request.QrCode.global_ticaret_numarasi);
					parameters.AddNewParameter("_miad", request.QrCode.miad);
					parameters.AddNewParameter("_parti_numarasi", request.QrCode.parti_numarasi);
					parameters.AddNewParameter("_seri_numarasi", request.QrCode.seri_numarasi);

					var dataTable = commandExecuter.ExecuteSpReader("fun_satis_fatura_by_qr_select", parameters);
					if (dataTable.HasValue)
					{
						// Every row of the first table is mapped, so one QR code can return
						// several sales.
						response.Faturalar = dataTable.FirstTable.MapMultipleObjectToArray<ralsarel_view_satis_liste>();
					}
				}
				else if (!string.IsNullOrEmpty(request.Barcod))
				{
					// A null or empty barcode skips this branch and moves on to the invoice number
					// check.
					ParameterBag parameters = new ParameterBag();
					parameters.AddNewParameter(BarcodColumn, request.Barcod);

					var dataTable = commandExecuter.ExecuteSpReader("fun_satis_fatura_by_barcod_select", parameters);
					if (dataTable.HasValue)
					{
						response.Faturalar = dataTable.FirstTable.MapMultipleObjectToArray<ralsarel_view_satis_liste>();
					}
				}
				else if (!string.IsNullOrEmpty(request.FaturaNo))
				{
					ParameterBag parameters = new ParameterBag();
					parameters.AddNewParameter(FaturaNoColumn, request.FaturaNo);
					// A null status is sent so that virtual drug invoices are left out.
					parameters.AddNewParameter("_durum", null);//sanal ilaç faturalarını dışarda bırakmak için boş gönderiliyor

					var dataTable = commandExecuter.ExecuteSpReader("fun_satis_fatura_by_faturano_select", parameters);
					if (dataTable.HasValue)
					{
						response.Faturalar = dataTable.FirstTable.MapMultipleObjectToArray<ralsarel_view_satis_liste>();
					}
				}

				// Success is reported even when no criterion was given and Faturalar stays unset.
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
