/*
 * Fills one response with two keyword lists. First come the rows of
 * fun_urun_grup_keywords_view_selectall, mapped as ralsarel_view_urun_grup_keyword. Then come the
 * rows of fun_urun_grup_keywords_selectall, mapped as ralsarel_tbl_urun_grup_keyword.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Linq;

namespace RALSAREL.Business.Transactions.Commercial.ProductGroup
{
    public class UrunGrupKeywordViewSelectAllTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var response = new UrunGrupKeywordsViewSelectAllResponse();
            var cmdExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var rBag = cmdExecuter.ExecuteSpReader("fun_urun_grup_keywords_view_selectall");
                if (rBag.HasValue)
                    response.UrunGrupKeywords = MappingHelper.MapMultipleObject<ralsarel_view_urun_grup_keyword>(rBag.FirstTable).ToList();

                // rBag is reused for the second read. If this read throws after the first
                // succeeded, UrunGrupKeywords stays filled while IsTransactionSuccess is false.
                rBag = cmdExecuter.ExecuteSpReader("fun_urun_grup_keywords_selectall");
                if (rBag.HasValue)
                    response.UrunGrupKeywordsTable = MappingHelper.MapMultipleObject<ralsarel_tbl_urun_grup_keyword>(rBag.FirstTable).ToList();

                response.IsTransactionSuccess = true;
            }
            catch (System.Exception)
            {
                // The exception is swallowed without logging.
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
