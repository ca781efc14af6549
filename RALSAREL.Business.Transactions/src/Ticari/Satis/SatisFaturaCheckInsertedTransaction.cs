/*
 * Works out which invoice document numbers have not yet been recorded, by asking the stored
 * procedure fun_satis_fatura_check_yazarkasa_inserted which of them exist. The whole input list is
 * first assumed unrecorded, so if the check fails or returns nothing, every number is kept, and
 * callers relying on the list to decide deletions do not remove invoices wrongly. Returned numbers
 * are then subtracted from the input. With a null or empty input list, nothing runs and
 * IsTransactionSuccess is never assigned.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class SatisFaturaCheckInsertedTransaction : BaseBusinessTransaction
    {
        #region override methods

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // A request of another type casts to null; the list check in the try block then throws
            // and gives a failed response.
            var checkEreceteRecordInsertedRequest = RequestMessage as SatisFaturaCheckInsertedRequest;
            var checkEreceteRecordInsertedResponse = new SatisFaturaCheckInsertedResponse();
            var commandExecutor = Build.GetCommandExecuter(true);
            try
            {
                // gelen request mesaj durumuna göre işleme devam edilir.
                if (checkEreceteRecordInsertedRequest.FaturaBelgeNoList != null
                    && checkEreceteRecordInsertedRequest.FaturaBelgeNoList.Count > 0)
                {
                    // fatura belge nolar set edilir.
                    // eğerki fatura kaydedilmediyse silinmemesi için.
                    checkEreceteRecordInsertedResponse.KayitEdilmemisFaturalar =
                        checkEreceteRecordInsertedRequest.FaturaBelgeNoList;

                    // The numbers are sent to the procedure as a list of strings.
                    var faturaBelgeNoListStr = new List<string>();
                    foreach (var belgeNo in checkEreceteRecordInsertedRequest.FaturaBelgeNoList)
                    {
                        faturaBelgeNoListStr.Add(belgeNo.ToString());
                    }

                    // parametreler set edilir.
                    var parameter = new ParameterBag();
                    parameter.AddNewParameter("_belge_no_list", faturaBelgeNoListStr);

                    // The procedure's result is expected to list, in its first column, the
                    // document numbers it found.
                    var results =
                        commandExecutor.ExecuteSpReader(
                            "fun_satis_fatura_check_yazarkasa_inserted", parameter);


                    // sonuç boş değilse
                    if (results.HasValue) // belge numarası set edilir
                    {
                        // Found numbers are collected as integers so they compare directly with
                        // the request's list.
                        var kaydedilmisFaturalar = new List<int>();

                        foreach (DataRow row in results.FirstTable.Rows)
                        {
                            int value;
                            // The parse result is ignored, so a value that does not parse is added
                            // as 0.
                            int.TryParse(row[0].ToString(), out value);
                            kaydedilmisFaturalar.Add(value);
                        }
                        // Example: with input 101, 102 and 103, and rows "101" and "103" returned,
                        // the unrecorded list becomes just 102; duplicates in the input survive
                        // unless found.
                        checkEreceteRecordInsertedResponse.KayitEdilmemisFaturalar =
                            checkEreceteRecordInsertedRequest.FaturaBelgeNoList.Where(
                                ex => !kaydedilmisFaturalar.Contains(ex)).ToList();
                        // Success is set only when rows came back; with no rows, the flag is left
                        // unassigned while the full input list remains as unrecorded.
                        checkEreceteRecordInsertedResponse.IsTransactionSuccess = true;
                    }
                }
            }
            catch (System.Exception)
            {
                // A failure keeps whatever KayitEdilmemisFaturalar held, which is the full input
                // list once it was assigned.
                checkEreceteRecordInsertedResponse.IsTransactionSuccess = false;
            }
            return checkEreceteRecordInsertedResponse;
        }

        #endregion
    }
}
