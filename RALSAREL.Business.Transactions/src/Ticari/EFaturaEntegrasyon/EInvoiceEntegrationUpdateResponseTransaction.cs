/*
 * Sends the response code, explanation, cause and fatura_durum, together with _fatura_no and
 * _fatura_turu, to fun_efatura_ent_update_response. Success is reported when the function returns
 * a value. Every field is read inside the try, so a null request ends as a false flag.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages.Ticari.EFaturaEntegrasyon;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Ticari.EFaturaEntegrasyon
{
    public class EInvoiceEntegrationUpdateResponseTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var request = requestMessage as EInvoiceEntegrationUpdateResponseRequest;
            var response = new EInvoiceEntegrationUpdateResponseResponse();
            ICommandExecuter cmd = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                #region Standart Insert Adım 2
                // Each request field maps one to one onto a named argument. Adding or renaming one
                // means changing both this list and the stored function.
                var parameterBag = new RALSAREL.Data.DBExecuter.DBHelpers.ParameterBag();
                parameterBag.AddNewParameter("_response_code", request._response_code);
                parameterBag.AddNewParameter("_response_explanation", request._response_explanation);
                parameterBag.AddNewParameter("_response_cause", request._response_cause);
                parameterBag.AddNewParameter("_fatura_durum", request._fatura_durum);
                parameterBag.AddNewParameter("_fatura_no", request._fatura_no);
                parameterBag.AddNewParameter("_fatura_turu", request._fatura_turu);
                var result = cmd.ExecuteSpReader("fun_efatura_ent_update_response", parameterBag);
                #endregion

                #region sonuç
                // Only HasValue decides success; no returned value is read.
                if (result.HasValue)
                {
                    response.IsTransactionSuccess = true;
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Not logged; the exception detail is lost.
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
