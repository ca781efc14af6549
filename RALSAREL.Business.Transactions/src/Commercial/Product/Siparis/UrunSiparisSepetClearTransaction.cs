/*
 * Calls fun_urun_siparis_temizle with no parameters and reports whether that call completed
 * without an exception. The request argument is never read, so any request, including null,
 * produces the same database call.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.Product.Siparis;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Enums;

using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DBExecuter.DBHelpers;

using DataBaseTypes = RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Common.Objects;

namespace RALSAREL.Business.Transactions.Commercial.Product.Siparis
{
    public class UrunSiparisSepetClearTransaction : BaseBusinessTransaction
    {
        private const string IdentifyColumnField = "_id_list";
        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.UrunSiparisIslemleri;
            }
        }
        public override AuthenticationOperationType OperationType
        {
            get
            {
                return AuthenticationOperationType.Delete;
            }
        }
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // This is the generic delete response, matching the Delete operation type declared
            // above; only IsTransactionSuccess is filled in.
            ObjectDeleteResponse Response = new ObjectDeleteResponse();
            ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
            

           
                
                // This overload takes no parameter bag, so nothing from the caller limits which
                // records the function acts on. Its result is discarded.
                executer.ExecuteSpReader("fun_urun_siparis_temizle");
               
                
                Response.IsTransactionSuccess = true;

            }
            catch (Exception x)
            {
                Response.IsTransactionSuccess = false;
            }
            return Response;
        }
    }
}
