/*
 * Lists integration records matching a status, a date range and an invoice type through
 * fun_efatura_select_by_fatura_durum_and_date. MappingHelper.MapMultipleObject maps the rows into
 * ralsarel_tbl_efatura_entegration objects. When the function gives no result, success stays
 * false; after an exception this method assigns no list.
 */
using System;
using System.Collections.Generic;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages.Ticari.EFaturaEntegrasyon;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Ticari.EFaturaEntegrasyon
{
    /// <summary>
    /// Lists records by status, type and a date range.
    /// </summary>
    public class EInvoiceSelectByFaturaDurumAndDateTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            // A null or wrongly typed request throws on the first parameter read and ends in the
            // catch.
            var request = requestMessage as EInvoiceEntegrationGetInvoiceRequest;
            var response = new EInvoiceEntegrationGetInvoiceResponse();
            ICommandExecuter cmd = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var parameterBag = new RALSAREL.Data.DBExecuter.DBHelpers.ParameterBag();
                parameterBag.AddNewParameter("_fatura_durum",request.FaturaDurumu);
                // The start and end dates go to the function unchanged, with no check here that
                // the start comes before the end.
                parameterBag.AddNewParameter("_baslangic_tarihi", request.FaturaBaslangicTarihi);
                parameterBag.AddNewParameter("_bitis_tarihi", request.FaturaBitisTarihi);
                parameterBag.AddNewParameter("_fatura_turu", request.FaturaTuru);
                var result = cmd.ExecuteSpReader("fun_efatura_select_by_fatura_durum_and_date", parameterBag);
                // No result gives an empty list rather than null, so callers can loop over it
                // directly.
                if (result.HasValue)
                {
                    // IsTransactionSuccess is set true once the records are mapped.
                    response.TblEfaturaEntegrationList = MappingHelper.MapMultipleObject<ralsarel_tbl_efatura_entegration>(result.FirstTable);
                    response.IsTransactionSuccess = true;
                }
                else
                {
                    // On this path IsTransactionSuccess stays false, so callers must read the flag
                    // to tell a missing result from a match that returned no rows.
                    response.TblEfaturaEntegrationList=new List<ralsarel_tbl_efatura_entegration>();
                }
            }
            catch (Exception ex)
            {
                // No list is assigned after an exception, so IsTransactionSuccess is the signal to
                // check before using TblEfaturaEntegrationList.
                response.IsTransactionSuccess = false;
            }
            return response;
        }

        
    }
}
