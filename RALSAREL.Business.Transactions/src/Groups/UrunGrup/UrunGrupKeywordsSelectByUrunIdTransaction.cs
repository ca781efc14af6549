/*
 * Looks up the keyword rows linked to one product id through
 * fun_urun_grup_keyword_select_by_urunid and returns them as a list of
 * ralsarel_view_urun_grup_keyword. The executer is built inside the try, so a failure to obtain it
 * is caught as well.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Groups.UrunGrup;
using RALSAREL.Common.Exceptions;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Linq;

namespace RALSAREL.Business.Transactions.Groups.UrunGrup
{
    public class UrunGrupKeywordsSelectByUrunIdTransaction : BaseBusinessTransaction
    {

        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            UrunGrupKeywordsSelectByUrunIdRequest request = RequestMessage as UrunGrupKeywordsSelectByUrunIdRequest;
            UrunGrupKeywordsSelectByUrunIdResponse response = new UrunGrupKeywordsSelectByUrunIdResponse();
            try
            {
                RALSAREL.Data.DBExecuter.Interfaces.ICommandExecuter cmdExecuter = Data.DependencyController.Build.GetCommandExecuter(true);

                ParameterBag parameterBag = new ParameterBag();
                // A null request makes this access throw, and the catch turns that into a false
                // flag.
                parameterBag.AddNewParameter("_urun_id", request.UrunId);
                ResultBag list = cmdExecuter.ExecuteSpReader("fun_urun_grup_keyword_select_by_urunid", parameterBag);
                if (list.HasValue)
                {
                    // Success is set only when rows come back. An empty result leaves both
                    // IsTransactionSuccess and KeywordList at their defaults.
                    response.IsTransactionSuccess = true;
                    // Each row of the first table becomes one keyword view object, collected into
                    // a list.
                    response.KeywordList = MappingHelper.MapMultipleObject<ralsarel_view_urun_grup_keyword>(list.FirstTable).ToList();
                }

            }
            catch (System.Exception)
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
