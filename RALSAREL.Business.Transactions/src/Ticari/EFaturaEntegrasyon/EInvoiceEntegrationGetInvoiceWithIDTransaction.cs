/*
 * Reads one e-invoice integration record by id through fun_efatura_ent_get_invoice_with_id.
 * MappingHelper maps the first returned row onto ralsarel_tbl_efatura_entegration by the helper's
 * own rules rather than by fixed column positions. Success is set only when a row actually came
 * back.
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
    public class EInvoiceEntegrationGetInvoiceWithIdTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var request = requestMessage as EInvoiceEntegrationGetInvoiceRequest;
            var response = new EInvoiceEntegrationGetInvoiceResponse();
            ICommandExecuter cmd = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                // A null request makes request?.FaturaId null, and null > 0 is false. Neither a
                // missing request nor an id of 0 or below reaches the database.
                if (request?.FaturaId>0)
                {
                    var parameterBag = new RALSAREL.Data.DBExecuter.DBHelpers.ParameterBag();
                    parameterBag.AddNewParameter("_edonusum_id", request.FaturaId);
                    var result = cmd.ExecuteSpReader("fun_efatura_ent_get_invoice_with_id", parameterBag);
                    // Rows are counted before indexing, so an empty result leaves the flag unset
                    // rather than throwing.
                    if (result.HasValue && result.FirstTable != null && result.FirstTable.Rows.Count>0)
                    {
                        // If the function returns several rows, only the first is used.
                        response.TblEfaturaEntegration = MappingHelper.MapSingleObject<ralsarel_tbl_efatura_entegration>(result.FirstTable.Rows[0]);
                        response.IsTransactionSuccess = true;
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
