/*
 * Fetches the last document id matching a prefix through fun_efatura_ent_get_last_document_id and
 * returns it as a string in lastDocumentID. Success is set only when the function returns a value.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages.Ticari.EFaturaEntegrasyon;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Ticari.EFaturaEntegrasyon
{
    public class EInvoiceGetLastDocumentIDTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var request = requestMessage as EInvoiceEntegrationGetDocumentIDRequest;
            var response = new EInvoiceEntegrationGetDocumentIDResponse();
            ICommandExecuter cmd = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var parameterBag = new RALSAREL.Data.DBExecuter.DBHelpers.ParameterBag();
                // A trailing % wildcard is appended, e.g. prefix "ABC" is sent as "ABC%". A null
                // prefix becomes "%" because string concatenation treats null as empty. A null
                // request throws here and is reported as failure.
                parameterBag.AddNewParameter("_prefix",request.prefix+"%");
                var result = cmd.ExecuteSpReader("fun_efatura_ent_get_last_document_id", parameterBag);
                if (result.HasValue)
                {
                    response.IsTransactionSuccess = true;
                    // Only the first cell of the first row is read. An empty table makes Rows[0]
                    // throw, which the catch turns into failure.
                    string sonuc = result.FirstTable.Rows[0][0].ToString();
                    response.lastDocumentID = sonuc;
                }
            }
            catch (Exception ex)
            {
                // Not logged; callers get only the false flag and an unset lastDocumentID.
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
