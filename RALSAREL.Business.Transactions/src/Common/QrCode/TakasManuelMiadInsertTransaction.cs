/*
 * Sends manually entered expiry data for a list of QR codes to fun_qr_code_takas_manuel_giris_yap.
 * The rows it returns are mapped to ralsarel_tbl_qr_kod and placed in
 * ManuelMiadInsertResponse.KarekodList. Six parallel lists are built from the request's
 * KarekodList: three text lists go through AddNewParameterSpecialType with SpecialTypes.None, and
 * three id and type lists go through AddNewParameter. Unlike the other transactions here, an
 * exception is both logged and turned into IsTransactionSuccess false.
 */
using System;
using System.Linq;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Common.QrCode
{
	public class TakasManuelMiadInsertTransaction : BaseBusinessTransaction
	{
		/// <summary>
		/// One static logger serves the whole class. It is named after the declaring type, which
		/// reflection finds inside the static initializer.
		/// </summary>
		private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		private const string CS_global_ticaret_numarasi_list = "_global_ticaret_numarasi_list";
		private const string CS_miad_list = "_miad_list";
		private const string CS_parti_numarasi_list = "_parti_numarasi_list";

		public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
		{
			var manuelMiadInsertRequestMessage = RequestMessage as ManuelMiadInsertRequest;
			var productResponse = new ManuelMiadInsertResponse();
			var command = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
			try
			{
				// All six lists follow the order of KarekodList, so position i in each list
				// belongs to the same entry. An empty KarekodList sends six empty lists.
				var globalTicaretNo = manuelMiadInsertRequestMessage.KarekodList.Select(ex => ex.global_ticaret_numarasi).ToList();
				// miad is formatted as year-month-day text with hyphens, the same format the
				// status check uses.
				var miad = manuelMiadInsertRequestMessage.KarekodList.Select(ex => ex.miad.ToString("yyyy-MM-dd")).ToList();
				var partiNo = manuelMiadInsertRequestMessage.KarekodList.Select(ex => ex.parti_numarasi).ToList();
				var urunIdList = manuelMiadInsertRequestMessage.KarekodList.Select(ex => ex.urun_id).ToList();
				var takasIdList = manuelMiadInsertRequestMessage.KarekodList.Select(ex => ex.takas_id).ToList();
				var takasTipiList = manuelMiadInsertRequestMessage.KarekodList.Select(ex => ex.takas_tipi).ToList();
				
				var parameters = new ParameterBag();
								
				parameters.AddNewParameterSpecialType(CS_global_ticaret_numarasi_list, globalTicaretNo, SpecialTypes.None);
				parameters.AddNewParameterSpecialType(CS_miad_list, miad, SpecialTypes.None);
				parameters.AddNewParameterSpecialType(CS_parti_numarasi_list, partiNo, SpecialTypes.None);
				parameters.AddNewParameter("_urun_id_list", urunIdList);
				parameters.AddNewParameter("_takas_id_list", takasIdList);
				parameters.AddNewParameter("_takas_tipi_list", takasTipiList);

				var result = command.ExecuteSpReader("fun_qr_code_takas_manuel_giris_yap", parameters);
				if (result.HasValue)
				{
					productResponse.KarekodList = MappingHelper.MapMultipleObject<ralsarel_tbl_qr_kod>(result.FirstTable);
					productResponse.IsTransactionSuccess = true;
				}
				else
				{
					productResponse.IsTransactionSuccess = false;
				}
			}

			catch(Exception ex)
			{
				productResponse.IsTransactionSuccess = false;
				// The caught exception is passed to log.Error together with a fixed message naming
				// this class.
				log.Error("[TakasManuelMiadInsertTransaction]: ralsarel_tbl_qr_kod tablosunda gerçekleşen insert işleminde bir hata ile karşılaşıldı. ", ex);
			}
			return productResponse;
		}
	}
}
