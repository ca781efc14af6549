/*
 * Deletes one product-group keyword by sending the request's KeywordId as _id to
 * fun_urun_grup_keyword_delete. The returned result is ignored, so success means only that the
 * call completed without an exception. The overrides report UrunGruplari and Silme as the function
 * and operation type of this transaction.
 */
#region [Using library...]
using System;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Common.BusinessMessages.Groups.UrunGrup;
using RALSAREL.Common.Objects.Enums;

#endregion

namespace RALSAREL.Business.Transactions.Groups.UrunGrup
{
    public class UrunGrupKeywordDeleteTransaction : BaseBusinessTransaction
    {
        #region [PROPERTY - PUBLIC: FunctionType, OperationType]
        public override AuthenticationFunctionType FunctionType { get { return AuthenticationFunctionType.UrunGruplari; } }
        public override AuthenticationOperationType OperationType { get { return AuthenticationOperationType.Silme; } }
        #endregion

        #region  [METHOD: Transaction Executer]
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            #region [Defines...]
            UrunGrupKeywordDeleteRequest request = RequestMessage as UrunGrupKeywordDeleteRequest;
            UrunGrupKeywordDeleteResponse response = new UrunGrupKeywordDeleteResponse();
            #endregion

            try
            {
                // Getting the executer inside the try means a failure there also ends as a false
                // flag instead of an exception for the caller.
                Data.DBExecuter.Interfaces.ICommandExecuter executer = Data.DependencyController.Build.GetCommandExecuter();

                #region [Parameters Defined...]
                Data.DBExecuter.DBHelpers.ParameterBag parameter = new Data.DBExecuter.DBHelpers.ParameterBag();
                // If RequestMessage was not an UrunGrupKeywordDeleteRequest, request is null and
                // this line throws, which the catch turns into a failed response.
                parameter.AddNewParameter("_id", request.KeywordId);
                #endregion

                #region [Set Command]
                executer.ExecuteSpReader("fun_urun_grup_keyword_delete", parameter);

                #endregion

                #region [Execute And Return]
                // No check is made that a row was removed. An id with no matching keyword still
                // reports success as long as the stored function returns normally.
                response.IsTransactionSuccess = true;
                #endregion
            }
            catch (Exception)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
        #endregion

    }
}
