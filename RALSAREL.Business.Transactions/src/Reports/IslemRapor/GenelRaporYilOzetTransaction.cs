/*
 * Calls rpt_fun_aylik_ozet_bilgi with an empty ParameterBag and maps the first result table to
 * AylikBilgi rows in AylikOzetBilgi. The request message is never read, so any request, including
 * null, gives the same result.
 */
#region USING REGION

using RALSAREL.Common.BusinessMessages.Raporlar.IslemRaporlari;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using System;
using System.Collections.Generic;

#endregion USING REGION

namespace RALSAREL.Business.Transactions.Reports.IslemRapor
{
    public class GenelRaporYilOzetTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            var Response = new GenelRaporYilOzetiResponse();
            var connector = Build.GetCommandExecuter();
            try
            {
                ParameterBag parameterBag = new ParameterBag();
                RALSAREL.Data.DBExecuter.DBBases.ResultBag resultBag = connector.ExecuteSpReader("rpt_fun_aylik_ozet_bilgi", parameterBag);
                // An empty list is set first, so the response carries a non-null list even when
                // the function returns no data.
                Response.AylikOzetBilgi = new List<AylikBilgi>();
                if (resultBag.HasValue)
                {
                    var query = MappingHelper.MapMultipleObject<AylikBilgi>(resultBag.FirstTable);
                    Response.AylikOzetBilgi = query;
                }
                Response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                // Failures are not logged; only the flag is cleared.
                Response.IsTransactionSuccess = false;
            }
            return Response;
        }
    }
}
