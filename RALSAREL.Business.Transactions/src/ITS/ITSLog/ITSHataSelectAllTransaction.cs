/*
 * Loads every ITS hata row through fun_qr_kod_its_hata_selectall. For each row it then fetches the
 * matching QR code through fun_qr_kod_select, using the row's qr_kod_id, and pairs the two in an
 * ITSHataCevap. All calls share one executer and run one after another, so N error rows cost N+1
 * database calls. Any exception returns failure without logging, and LogList then keeps the
 * entries added before the throw.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.BusinessMessages.ITS.Log;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System.Collections.Generic;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Business.Transactions.ITS.ITSLog
{
    public class ITSHataSelectAllTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ITSHataSelectResponse myResponse = new ITSHataSelectResponse();

			var executer = Data.DependencyController.Build.GetCommandExecuter();


			try
			{
				var result = executer.ExecuteSpReader("fun_qr_kod_its_hata_selectall");

				// When the first call returns no value, LogList stays unassigned and
				// IsTransactionSuccess is not set by this method.
				if (result.HasValue)
				{
                    myResponse.LogList = new List<ITSHataCevap>();
					var its_hata_list = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_qr_kod_its_hata>(result.FirstTable);
                    for (int i = 0; i < its_hata_list.Length; i++)
                    {
						// Starting from an empty record means an error row whose QR code lookup
						// returns nothing still appears, paired with a blank qrKod.
						ralsarel_tbl_qr_kod qr_kod = new ralsarel_tbl_qr_kod();
						ParameterBag parameters = new ParameterBag();
						parameters.AddNewParameter("_id", its_hata_list[i].qr_kod_id);

						var result2 = executer.ExecuteSpReader("fun_qr_kod_select", parameters);
						if (result2.HasValue)
						{
							// Only the first row of the lookup is mapped, so each error entry
							// carries at most one QR code.
							qr_kod = MappingHelper.MapSingleObject<ralsarel_tbl_qr_kod>(result2.FirstTable.Rows[0]);
						}

						ITSHataCevap its = new ITSHataCevap();
						its.itsHata = its_hata_list[i];
						its.qrKod = qr_kod;

						myResponse.LogList.Add(its);
					}

					myResponse.IsTransactionSuccess = true;
				}
			}
			catch
			{
				myResponse.IsTransactionSuccess = false;
			}

			return myResponse;
		}
    }
}
