/*
 * Checks a list of QR codes against a swap invoice and returns the codes the database reports as
 * not matching. The codes are split into four parallel string lists, one per field, and sent as
 * list parameters together with the swap id and swap type. Returned rows are mapped to QR code
 * objects and set as the mismatch list. An empty result gives an empty list.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages.Ticari.Takas;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class TakasQrKodControlTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var request = requestMessage as TakasKarekodKontrolRequest;
            var response = new TakasKarekodKontrolResponse();

            // A request of another type skips all work and returns a response whose flags were
            // never set.
            if (request != null)
            {
                // All four lists are projected from the same sequence in the same order, so index
                // i in every list describes the same code.
                List<string> gtinList = request.KarekodListesi.Select(ex => ex.global_ticaret_numarasi).ToList();
                // Only the date part is kept; any time of day on miad is dropped by the yyyy-MM-dd
                // format.
                List<string> miadList = request.KarekodListesi.Select(ex => ex.miad.ToString("yyyy-MM-dd")).ToList();
                List<string> partiList = request.KarekodListesi.Select(ex => ex.parti_numarasi).ToList();
                List<string> seriList = request.KarekodListesi.Select(ex => ex.seri_numarasi).ToList();

                var cmd = Data.DependencyController.Build.GetCommandExecuter();
                try
                {
                    ParameterBag pr = new ParameterBag();
                    
                    pr.AddNewParameterSpecialType("_global_ticaret_numarasi_list", gtinList, SpecialTypes.StringList);
                    pr.AddNewParameterSpecialType("_miad_list", miadList, SpecialTypes.StringList);
                    pr.AddNewParameterSpecialType("_parti_numarasi_list", partiList, SpecialTypes.StringList);
                    pr.AddNewParameterSpecialType("_seri_numarasi_list", seriList, SpecialTypes.StringList);
                    pr.AddNewParameter("_takas_fatura_id", request.TakasId);
                    pr.AddNewParameter("_takas_tipi", (int)request.TakasTipi);

                    var rb = cmd.ExecuteSpReader("fun_takas_qr_kod_uygunluk_kontrol", pr);

                    response.IsTransactionSuccess = true;

                    List<ralsarel_tbl_qr_kod> ls = new List<ralsarel_tbl_qr_kod>();

                    if (rb.HasValue)
                    {
                        ls = rb.FirstTable.MapMultipleObject<ralsarel_tbl_qr_kod>();
                    }

                    response.UyumsuzKarekodListesi = ls;

                    // Success returns here; the final return is reached only for a null request or
                    // after an exception.
                    return response;
                }
                catch (Exception ex)
                {
                    response.IsTransactionSuccess = false;
                    // The exception message is passed back to the caller as error text.
                    response.ErrorMessageText = ex.Message;
                }

                
            }

            return response;
        }
    }
}
