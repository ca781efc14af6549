/*
 * Calls fun_efatura_ent_update_document_id with an invoice's current number and type, plus a new
 * number and XML. Success is reported when the function returns a value. The request fields are
 * read inside the try, so a null or wrongly typed request ends as a false flag rather than an
 * exception.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages.Ticari.EInvoiceEntegrasyon;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Ticari.EFaturaEntegrasyon
{
    public class EInvoiceEntegrationUpdateDocumentIdTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var request = requestMessage as EInvoiceEntegrationUpdateDocumentIdRequest;
            var response = new EInvoiceEntegrationUpdateDocumentIdResponse();
            ICommandExecuter cmd = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                #region Standart Insert Adım 2
                var parameterBag = new RALSAREL.Data.DBExecuter.DBHelpers.ParameterBag();
                // The string keys are the argument names used for the stored function call, and
                // the values come straight from the request's underscore-prefixed fields.
                parameterBag.AddNewParameter("_fatura_no", request._fatura_no);
                parameterBag.AddNewParameter("_fatura_turu", request._fatura_turu);
                parameterBag.AddNewParameter("_new_fatura_no", request._new_fatura_no);
                parameterBag.AddNewParameter("_fatura_xml", request._fatura_xml);
                var result = cmd.ExecuteSpReader("fun_efatura_ent_update_document_id", parameterBag);
                #endregion

                #region sonuç
                // Only HasValue is checked and no returned value is read. With no result, the flag
                // stays at its default.
                if (result.HasValue)
                {
                    response.IsTransactionSuccess = true;
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Not logged; callers see only the false flag.
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
