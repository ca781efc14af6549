/*
 * Links a list of keywords to one product by sending the request's UrunId and KeywordIdList to
 * fun_urun_grup_keyword_match_insert_list in a single call. All links therefore travel as one
 * parameter rather than one call per keyword. The result is not read, so success only means the
 * call returned without throwing. The overrides report UrunGruplari and Ekleme.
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
    public class UrunGrupKeywordMatchInsertListTransaction : BaseBusinessTransaction
    {
        #region [PROPERTY - PUBLIC: FunctionType, OperationType]
        public override AuthenticationFunctionType FunctionType { get { return AuthenticationFunctionType.UrunGruplari; } }
        public override AuthenticationOperationType OperationType { get { return AuthenticationOperationType.Ekleme; } }
        #endregion

        #region  [METHOD: Transaction Executer]
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            #region [Defines...]
            UrunGrupKeywordMatchInsertListRequest request = RequestMessage as UrunGrupKeywordMatchInsertListRequest;
            UrunGrupKeywordMatchInsertListResponse response = new UrunGrupKeywordMatchInsertListResponse();
            #endregion

            try
            {
                Data.DBExecuter.Interfaces.ICommandExecuter executer = Data.DependencyController.Build.GetCommandExecuter();

                #region [Parameters Defined...]
                Data.DBExecuter.DBHelpers.ParameterBag parameter = new Data.DBExecuter.DBHelpers.ParameterBag();
                parameter.AddNewParameter("_urun_id", request.UrunId);
                // The whole KeywordIdList object is passed as one parameter value. Its conversion
                // to a database value is left to ParameterBag and the executer.
                parameter.AddNewParameter("_keyword_list", request.KeywordIdList);
                #endregion

                #region [Set Command]
                executer.ExecuteSpReader("fun_urun_grup_keyword_match_insert_list", parameter);
                #endregion

                #region [Execute And Return]
                response.IsTransactionSuccess = true;
                #endregion
            }
            catch (Exception)
            {
                // Any exception ends here without being logged. This includes the one raised when
                // a message of another type leaves request null.
                response.IsTransactionSuccess = false;
            }
            return response;
        }
        #endregion

    }
}
