/*
 * Deletes several urun siparis records in one call by passing the request's IdList to
 * fun_urun_siparis_deletebylist. The function's result is discarded. The response reports success
 * when no exception occurs inside the try and failure otherwise. The class declares
 * UrunSiparisIslemleri with a Delete operation.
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

namespace RALSAREL.Business.Transactions.Commercial.Product.Siparis
{
    public class UrunSiparisDeleteListTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Unlike the barcode delete, this constant already carries the leading underscore and is
        /// used directly as the parameter name.
        /// </summary>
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
            UrunSiparisDeleteByListRequest RequestMethod = RequestMessage as UrunSiparisDeleteByListRequest;
            ObjectDeleteResponse Response = new ObjectDeleteResponse();
            ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
            

                ParameterBag parametreler = new ParameterBag();
                // The whole list is bound as a single parameter value. An empty or null list is
                // passed through unchanged, and how it is treated is left to the database
                // function.
                parametreler.AddNewParameter(IdentifyColumnField, RequestMethod.IdList);
                executer.ExecuteSpReader("fun_urun_siparis_deletebylist", parametreler);
                // The request is read inside the try, so a request of another type ends in the
                // catch and a failed response.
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
