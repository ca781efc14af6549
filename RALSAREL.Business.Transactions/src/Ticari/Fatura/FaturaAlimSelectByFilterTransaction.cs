/*
 * Builds a list of purchase invoices joined with their line items. It runs
 * FaturaSelectByFilterTransaction with the caller's request and collects the ids of the matched
 * invoices. It then fetches all their lines in one FaturaKalemSelectByFaturaIdList call and pairs
 * each invoice with each of its lines by fatura_id. The result holds one FaturaKalem per
 * invoice-line pair, so an invoice with three lines appears three times and an invoice with no
 * lines is dropped. Success follows the invoice lookup, and any exception gives a failed response.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.Objects.Commercial.Bill;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.StaticData.Session;
using System;
using System.Linq;

namespace RALSAREL.Business.Transactions.Ticari.Fatura
{
    public class FaturaAlimSelectByFilterTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var requestMessageTemp = requestMessage as FaturaSelectByFilterRequest;
            var responseMessageTemp = new FaturaAlimSelectByFilterResponse();
            // Starts as failure so that the early return after a failed line lookup reports
            // failure.
            responseMessageTemp.IsTransactionSuccess = false;
            try
            {
                var transaction = new FaturaSelectByFilterTransaction();
                var faturaResponse = transaction.ExecuteTransaction(requestMessageTemp) as FaturaSelectByFilterResponse;
                // With no matching invoices the line lookup is skipped and FilteredList stays
                // unset, yet success is still taken from the invoice lookup below.
                if (faturaResponse != null && faturaResponse.IsTransactionSuccess && faturaResponse.FilteredList.Length > 0)
                {
                    var FaturaKalemTransaction = new FaturaKalemSelectByFaturaIdList();
                    var FaturaKalemRequest = new FaturaKalemGetByFaturaIdListRequest();
                    // The line request gets a new, empty header rather than the caller's header.
                    FaturaKalemRequest.Header = new BusinessRequestHeader();
                    FaturaKalemRequest.IDList = faturaResponse.FilteredList.Select(x => x.fatura_id).ToList();
                    var listKalemResponse = FaturaKalemTransaction.ExecuteTransaction(FaturaKalemRequest) as FaturaKalemGetByFaturaIdListResponse;
                    // A failed line lookup fails the list, as a failed invoice lookup does.
                    if (listKalemResponse == null || !listKalemResponse.IsTransactionSuccess)
                        return responseMessageTemp;
                    if (listKalemResponse != null && listKalemResponse.IsTransactionSuccess && listKalemResponse.FaturaKalemler.Count > 0)
                    {
                        // This is an inner join on fatura_id. For example, invoices 5 and 7 with
                        // lines (5,a) and (5,b) give two pairs, both for invoice 5, and invoice 7
                        // is left out.
                        responseMessageTemp.FilteredList = faturaResponse.FilteredList.Join(listKalemResponse.FaturaKalemler, fatura => fatura.fatura_id, kalem => kalem.fatura_id,
                                (fatura, kalem) => new FaturaKalem
                                {
                                    kalem = kalem,
                                    fatura = fatura,
                                }).ToList();
                    }
                }
                responseMessageTemp.IsTransactionSuccess = faturaResponse != null && faturaResponse.IsTransactionSuccess;
            }
            catch (Exception)
            {
                responseMessageTemp.IsTransactionSuccess = false;
            }

            return responseMessageTemp;
        }
    }
}
