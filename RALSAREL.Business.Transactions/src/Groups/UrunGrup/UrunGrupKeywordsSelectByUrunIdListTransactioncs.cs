/*
 * Loads the keywords for several products by sending the request's UrunIdList as one parameter to
 * fun_urun_grup_keyword_select_by_urunid_list. It maps the first result table to
 * ralsarel_view_urun_grup_keyword. The request is read as
 * UrunGrupKeywordMatchInsertUrunIdListRequest, so a message of any other type becomes null, and
 * reading UrunIdList then throws into the catch.
 */
#region [Using library...]
using System;
using RALSAREL.Common.Helpers;
using System.Linq;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Common.BusinessMessages.Groups.UrunGrup;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;

#endregion

namespace RALSAREL.Business.Transactions.Groups.UrunGrup
{
    public class UrunGrupKeywordsSelectByUrunIdListTransactioncs : BaseBusinessTransaction
    {
        #region  [METHOD: Transaction Executer]
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            #region [Defines...]
            UrunGrupKeywordMatchInsertUrunIdListRequest request = RequestMessage as UrunGrupKeywordMatchInsertUrunIdListRequest;
            UrunGrupKeywordsSelectByUrunIdResponse response = new UrunGrupKeywordsSelectByUrunIdResponse();
            #endregion

            try
            {
                Data.DBExecuter.Interfaces.ICommandExecuter executer = Data.DependencyController.Build.GetCommandExecuter();

                #region [Parameters Defined...]
                Data.DBExecuter.DBHelpers.ParameterBag parameter = new Data.DBExecuter.DBHelpers.ParameterBag();
                parameter.AddNewParameter("_urun_id_list", request.UrunIdList);
                #endregion

                #region [Set Command]
                ResultBag result = executer.ExecuteSpReader("fun_urun_grup_keyword_select_by_urunid_list", parameter);

                #endregion

                #region [Execute And Return]
                // IsTransactionSuccess is set only when the result has a value. An empty result
                // leaves both the flag and KeywordList unset by this method.
                if (result.HasValue)
                {
                    response.IsTransactionSuccess = true;

                    // ToList copies the mapped rows into a new List, which is what KeywordList
                    // receives.
                    response.KeywordList = result.FirstTable.MapMultipleObject<ralsarel_view_urun_grup_keyword>().ToList();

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
