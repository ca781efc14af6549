/*
 * Filters a request's purchase invoices down to those the database reports no payment for. The
 * invoice ids go to one stored function call, the returned rows are mapped to invoice records, and
 * their invoice numbers are compared with the request's items. Any exception becomes a failed
 * response carrying the exception message.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Commercial.Bill.Buy;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace RALSAREL.Business.Transactions.Ticari.Fatura
{
    public class AlisFaturaOdemeKontrolEtTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            AlisFaturaOdemeKontrolRequest request = requestMessage as AlisFaturaOdemeKontrolRequest;
            AlisFaturaOdemeKontrolResponse response = new AlisFaturaOdemeKontrolResponse();
            var iCommandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                List<int> faturaIdList = new List<int>();
                // With no list or no request of this type, the database is not called, the
                // response is still marked successful and OdemeYapilmamisFaturalar is left unset.
                if (request?.FaturaList != null)
                {
                    foreach (var fatura in request?.FaturaList)
                    {
                        faturaIdList.Add(fatura.fatura_id);
                    }

                    var parameters = new ParameterBag();
                    // The whole id list goes in as one parameter, so a single call covers every
                    // invoice in the request.
                    parameters.AddNewParameter("_fatura_id", faturaIdList);
                    var resultBag = iCommandExecuter.ExecuteSpReader("fun_alis_fatura_odeme_bilgisi_getir", parameters);

                    var odenmisFaturalarInDb = new List<ralsarel_tbl_fatura>();
                    // When the function returns no rows, the empty list stays, so every requested
                    // invoice counts as unpaid.
                    if (resultBag.HasValue)
                    {
                        odenmisFaturalarInDb = MappingHelper.MapMultipleObject<ralsarel_tbl_fatura>(resultBag.FirstTable);
                    }

                    var odenmisFaturaList = odenmisFaturalarInDb.Select(ex => ex.fatura_no).ToList();

                    // The match is by fatura_no, not by id: any request item whose number is among
                    // the returned rows is dropped. Example: request numbers A1, A2, A3 with A2
                    // returned leave A1 and A3.
                    var onlyOdemeYapilmamisFaturalar = request.FaturaList.Where(ex => !odenmisFaturaList.Contains(ex.fatura_no)).ToList();

                    response.OdemeYapilmamisFaturalar = onlyOdemeYapilmamisFaturalar;
                }
                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
                response.ErrorMessageText = ex.Message;
            }
            return response;
        }
    }
}
