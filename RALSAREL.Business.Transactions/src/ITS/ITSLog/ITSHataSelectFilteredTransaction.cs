/*
 * Works like ITSHataSelectAllTransaction, but it first passes the request's StartDate and EndDate
 * to fun_qr_kod_its_hata_filtered to choose the error rows. Each returned row is then enriched
 * with its QR code record through one fun_qr_kod_select call per row, all on the same executer.
 * The result is a list of ITSHataCevap pairs. Any exception returns failure without logging.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.ITS.Log;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System.Collections.Generic;

namespace RALSAREL.Business.Transactions.ITS.ITSLog
{
    public class ITSHataSelectFilteredTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ITSHataSelectRequest myRequest = RequestMessage as ITSHataSelectRequest;
            ITSHataSelectResponse myResponse = new ITSHataSelectResponse();

            var executer = Data.DependencyController.Build.GetCommandExecuter();


            try
            {
                var parameters = new ParameterBag();
                // The dates are passed exactly as received. No ordering or null check is made
                // here, so the range semantics rest entirely on the database function.
                parameters.AddNewParameter("_start_date", myRequest.StartDate);
                parameters.AddNewParameter("_end_date", myRequest.EndDate);

                var result = executer.ExecuteSpReader("fun_qr_kod_its_hata_filtered", parameters);

                // A call with no value leaves LogList null and does not set IsTransactionSuccess
                // in this method.
                if (result.HasValue)
                {
                    myResponse.LogList = new List<ITSHataCevap>();
					var its_hata_list = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_qr_kod_its_hata>(result.FirstTable);
                    for (int i = 0; i < its_hata_list.Length; i++)
                    {
						ralsarel_tbl_qr_kod qr_kod = new ralsarel_tbl_qr_kod();
						// A separate bag is built per row so each lookup sends only the current
						// qr_kod_id. The outer parameters belong to the filter call.
						ParameterBag parameters2 = new ParameterBag();
						parameters2.AddNewParameter("_id", its_hata_list[i].qr_kod_id);

						var result2 = executer.ExecuteSpReader("fun_qr_kod_select", parameters2);
						if (result2.HasValue)
						{
							// If the lookup returns a value, only its first row is mapped.
							// Otherwise qrKod stays the empty record created above.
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
                // Every exception, including one from a single per-row lookup, fails the whole
                // response without being logged.
                myResponse.IsTransactionSuccess = false;
            }

            return myResponse;
        }
    }
}
