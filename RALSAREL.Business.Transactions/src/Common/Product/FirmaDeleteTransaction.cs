/*
 * Runs the database routine fun_firma_delete with the request's id and reports only whether the
 * call completed; no rows are read back.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Common.Objects.BusinessMessages.Common.Product;
using RALSAREL.Common.BusinessMessages.CommonMessages;

namespace RALSAREL.Business.Transactions.Common.Product
{
    public class FirmaDeleteTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // The cast yields null for any other request type, so the later request.id access
            // throws inside the try and the caller gets a failed response instead of an exception.
            ObjectDeleteRequest request = RequestMessage as ObjectDeleteRequest;
            var response = new ObjectDeleteResponse();
            var dal = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                ParameterBag prms = new ParameterBag();
                prms.AddNewParameter("_kod", request.id);

                dal.ExecuteSpReader("fun_firma_delete", prms);
                response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                response.IsTransactionSuccess = false;
                return response;
            }
            return response;
        }
    }
}
