/*
 * Adds a product-group keyword by passing the id and madde of request.Keyword to
 * fun_urun_grup_keyword_insert. It then reads the keyword id back from the first cell of the first
 * result table. The overrides report UrunGruplari and Ekleme as its function and operation type.
 * Any exception, including one from a null request or a null Keyword, sets IsTransactionSuccess to
 * false.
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
    public class UrunGrupKeywordInsertTransaction : BaseBusinessTransaction
    {
        #region [PROPERTY - PUBLIC: FunctionType, OperationType]
        public override AuthenticationFunctionType FunctionType { get { return AuthenticationFunctionType.UrunGruplari; } }
        public override AuthenticationOperationType OperationType { get { return AuthenticationOperationType.Ekleme; } }
        #endregion

        #region  [METHOD: Transaction Executer]
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            #region [Defines...]
            UrunGrupKeywordInsertRequest request = RequestMessage as UrunGrupKeywordInsertRequest;
            UrunGrupKeywordInsertResponse response = new UrunGrupKeywordInsertResponse();
            #endregion

            try
            {
                Data.DBExecuter.Interfaces.ICommandExecuter executer = Data.DependencyController.Build.GetCommandExecuter();

                #region [Parameters Defined...]
                Data.DBExecuter.DBHelpers.ParameterBag parameter = new Data.DBExecuter.DBHelpers.ParameterBag();
                // KeywordId in the response is taken from the returned result below, not copied
                // from this input id.
                parameter.AddNewParameter("_id", request.Keyword.id);
                parameter.AddNewParameter("_madde", request.Keyword.madde);
                #endregion

                #region [Set Command]
                Data.DBExecuter.DBBases.ResultBag result = executer.ExecuteSpReader("fun_urun_grup_keyword_insert", parameter);

                #endregion

                #region [Execute And Return]
                // The flag is set before the result is read, so a failing conversion of Rows[0][0]
                // is caught and turns it back to false. An empty result leaves KeywordId at its
                // default while success stays true.
                response.IsTransactionSuccess = true;
                if (result.HasValue)
                {
                    // For example, a first cell holding 5 gives KeywordId 5.
                    response.KeywordId = Convert.ToInt32(result.FirstTable.Rows[0][0]);
                }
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
