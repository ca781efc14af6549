/*
 * Deletes one urun siparis record by sending the request's id as "_id" to fun_urun_siparis_delete.
 * There is no local check on the id, so 0 or a negative value is sent like any other. Success
 * reflects only that the call completed without an exception.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Enums;

using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DBExecuter.DBHelpers;

using DataBaseTypes = RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Business.Transactions.Commercial.Product.Siparis
{
    public class UrunSiparisDeleteTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Used as the literal parameter name, underscore included, so it must match the name the
        /// database function expects.
        /// </summary>
        private const string IdentifyColumnField = "_id";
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
            ObjectDeleteRequest RequestMetod = RequestMessage as ObjectDeleteRequest;
            ObjectDeleteResponse Response = new ObjectDeleteResponse();
            ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {

                ParameterBag parametreler = new ParameterBag();
                // A request that is not an ObjectDeleteRequest leaves RequestMetod null, and the
                // id read here throws inside the try, giving a failed response.
                parametreler.AddNewParameter(IdentifyColumnField, RequestMetod.id);
                executer.ExecuteSpReader("fun_urun_siparis_delete", parametreler);
                // The reader's result is not kept; success is set as soon as the call returns.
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
