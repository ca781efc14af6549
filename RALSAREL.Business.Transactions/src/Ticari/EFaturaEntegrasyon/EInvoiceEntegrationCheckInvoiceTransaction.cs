/*
 * Sends a unique code to fun_efatura_ent_check_invoice and reads the first cell of the first row
 * as the invoice number. Success ends true only when that cell holds non-blank text. Any
 * exception, including an empty first table, leaves success false.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages.Ticari.EFaturaEntegrasyon;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Ticari.EFaturaEntegrasyon
{
    /// <summary>
    /// Checks whether a unique code already has an invoice number and returns that number.
    /// </summary>
    public class EInvoiceEntegrationCheckInvoiceTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            // A request of another type becomes null, so reading unique_code below throws and the
            // catch reports failure.
            var request = requestMessage as EInvoiceEntegrationCheckInvoiceRequest;
            var response = new EInvoiceEntegrationCheckInvoiceResponse();
            ICommandExecuter cmd = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var parameterBag = new RALSAREL.Data.DBExecuter.DBHelpers.ParameterBag();
                parameterBag.AddNewParameter("_unique_code", request.unique_code);
                // When HasValue is false the block is skipped, so IsTransactionSuccess keeps its
                // default and invoice_number is never set.
                var result = cmd.ExecuteSpReader("fun_efatura_ent_check_invoice", parameterBag);
                if (result.HasValue)
                {
                    response.IsTransactionSuccess = true;
                    // An empty first table throws on Rows[0]. Only the first column of the first
                    // row is read, and any further rows are ignored.
                    string sonuc = result.FirstTable.Rows[0][0].ToString();
                    // A blank or DBNull first cell means no number, so success is reset to false
                    // after the result was found.
                    if (!string.IsNullOrWhiteSpace(sonuc))
                    {
                        response.invoice_number = sonuc;
                    }
                    else
                    {
                        response.IsTransactionSuccess = false;
                    }
                }
            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }

        
    }
}
