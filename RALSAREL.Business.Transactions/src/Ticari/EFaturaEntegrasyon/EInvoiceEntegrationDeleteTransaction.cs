/*
 * Calls fun_efatura_ent_delete with the request's RelationCode. Any database error is logged
 * before failure is reported.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages.Ticari.EInvoiceEntegrasyon;
using RALSAREL.Data;

namespace RALSAREL.Business.Transactions.Ticari.EFaturaEntegrasyon
{
    public class EInvoiceEntegrationDeleteTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var request = requestMessage as EInvoiceEntegrationDeleteRequest;
            var response = new ObjectDeleteResponse();
            try
            {
                // A null or wrongly typed request skips the call entirely. The response then comes
                // back with IsTransactionSuccess at its default, not explicitly false.
                if (request != null)
                {
                    
                    var paramBag = new RALSAREL.Data.DBExecuter.DBHelpers.ParameterBag();
                    paramBag.AddNewParameter("_relation_code", request.RelationCode);
                    // The function's result is ignored, so success means only that the call did
                    // not throw.
                    RALSAREL.Data.DependencyController.Build.GetCommandExecuter().ExecuteSpReader("fun_efatura_ent_delete", paramBag);
                    response.IsTransactionSuccess = true;
                }
            }
            catch (Exception ex)
            {
                // The exception is written through SystemHelpers.LogError with the class name as a
                // prefix, then turned into a false flag.
                SystemHelpers.LogError("[EInvoiceEntegrationDeleteTransaction] Veritabanı işlemi hatası:",ex);
                response.IsTransactionSuccess = false;
            }
            
            return response;
        }
    }
}
