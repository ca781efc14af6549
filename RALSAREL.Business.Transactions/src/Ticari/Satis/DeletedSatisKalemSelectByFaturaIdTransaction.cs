/*
 * Loads the ralsarel_tbl_satis_fatura_kalem_silinenler rows for one SatisFaturaId, then for each
 * row runs a second query by its id to get its ralsarel_tbl_qr_kod rows, pairing both in a
 * DeletedSatisFaturaKalemler. Both queries share the one command executer obtained at the start. A
 * result of n rows therefore costs one plus n database calls.
 */
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Commercial.Bill;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class DeletedSatisKalemSelectByFaturaIdTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as DeletedSatisKalemGetByFaturaIdRequest;
            var response = new DeletedSatisKalemGetByFaturaIdResponse();
            // Collects one entry per returned row, in the order the first query returns them.
            var satisFaturaKData=new List<DeletedSatisFaturaKalemler>();
            var cExecuter =RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                var Parameters = new ParameterBag();
                Parameters.AddNewParameter("_satis_fatura_id", request.SatisFaturaId);

                var result = cExecuter.ExecuteSpReader("fun_deleted_satis_kalem_get_by_fatura_id", Parameters);

                if (result.HasValue)
                {
                    var list = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_satis_fatura_kalem_silinenler>(result.FirstTable);
                    foreach (var item in list)
                    {
                        var deleted = new DeletedSatisFaturaKalemler();
                        deleted.SatisKalemBilgi = item;

                        // A new ParameterBag is built per row, so each call carries only this
                        // row's id and not the invoice id from the first query.
                        Parameters = new ParameterBag();
                        Parameters.AddNewParameter("_satis_fatura_kalem_id", item.id);

                        var qrResult = cExecuter.ExecuteSpReader("fun_deleted_satilan_qr_by_kalem_id", Parameters);
                        // A row with no QR rows keeps whatever QrCodeList
                        // DeletedSatisFaturaKalemler gives it by default.
                        if (qrResult.HasValue)
                        {
                            deleted.QrCodeList = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_qr_kod>(qrResult.FirstTable).ToList();
                        }
                        
                        satisFaturaKData.Add(deleted);
                    }
                    // Reached only when the first query has a value; otherwise SatisFaturaKalemler
                    // stays unset and the success flag is not touched.
                    response.SatisFaturaKalemler = satisFaturaKData;
                    response.IsTransactionSuccess = true;
                }
            }
            catch
            {
                // A failure in any single row's QR query drops the partly built list and marks the
                // whole call failed.
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }

    
}
