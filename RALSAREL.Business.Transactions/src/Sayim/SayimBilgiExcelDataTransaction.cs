/*
 * Fills the count's Excel data response by running the count-info fetch transaction for the
 * request's SayimId and copying its main count info and product rows across. A request of another
 * type makes req null, so reading SayimId throws and the catch reports failure.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Sayim;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.StaticData.CariSelect;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.Sayim
{
    public class SayimBilgiExcelDataTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var req = RequestMessage as SayimBilgiExcelRequest;
            var response = new SayimBilgiExcelResponse();

            try
            {
                var sayimService = new SayimBilgiGetirTransaction();
                var sayimRequest = new SayimBilgiGetirObjectsRequest { SayimId = req.SayimId };
                // The as-cast gives null if the inner transaction returns another response type;
                // the next line then throws and the catch marks the response as failed.
                var sayimResponse = sayimService.ExecuteTransaction(sayimRequest) as SayimBilgiGetirObjectsResponse;
                response.AnaSayimBilgi = sayimResponse.AnaSayimBilgi;
                response.UrunBilgiler = sayimResponse.UrunBilgiler;
                // Success follows the inner transaction's own success flag.
                response.IsTransactionSuccess = sayimResponse.IsTransactionSuccess;
            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
