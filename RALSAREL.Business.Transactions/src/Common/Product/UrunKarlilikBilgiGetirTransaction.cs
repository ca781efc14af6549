/*
 * Reads two values for one product from the first row of fun_mustahzar_kar_bilgisi_getir: a
 * decimal UrunKarlilik and an integer UrunKarlilikKaynagi. Any exception is logged before failure
 * is reported.
 */
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using System;
using RALSAREL.Common.Objects.Logs;


namespace RALSAREL.Business.Transactions.Common.Product
{
    public class UrunKarlilikBilgiGetirTransaction : BaseBusinessTransaction
    {
        static readonly RalsarelLogger log = RalsarelLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            UrunKarlilikBilgisiGetirRequest request = RequestMessage as UrunKarlilikBilgisiGetirRequest;
            UrunKarlilikBilgisiGetirResponse response = new UrunKarlilikBilgisiGetirResponse();
            ICommandExecuter dal = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            // The parameters are built outside the try, so a null or mismatched request throws to
            // the caller instead of being logged.
            ParameterBag prms = new ParameterBag();
            prms.AddNewParameter("_urun_id", request.UrunId);
            try
            {
                var dsResult = dal.ExecuteSpReader("fun_mustahzar_kar_bilgisi_getir", prms);

                // With no result, the response returns with IsTransactionSuccess untouched and
                // both values at their defaults.
                if (dsResult.HasValue)
                {
                    // Column 0 goes through ConvertHelper.StrToDecimal and column 1 through
                    // int.TryParse, which leaves 0 for a null or non-numeric cell; an empty first
                    // table makes Rows[0] throw, and the error is logged.
                    decimal result = ConvertHelper.StrToDecimal(dsResult.FirstTable.Rows[0][0].ToString());
                    int karlilikKaynagi = 0;
                    int.TryParse(dsResult.FirstTable.Rows[0][1].ToString(), out karlilikKaynagi);
                    response.UrunKarlilik = result;
                    response.UrunKarlilikKaynagi = karlilikKaynagi;
                    response.IsTransactionSuccess = true;
                }
                return response;
            }
            catch (Exception exc) {
                log.Error("[UrunKarlilikBilgiGetirTransaction] hata oluştu.",exc);
                response.IsTransactionSuccess = false;
                return response; }



          
        }

    }
}
