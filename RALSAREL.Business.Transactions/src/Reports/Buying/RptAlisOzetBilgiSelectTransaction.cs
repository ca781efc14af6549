/*
 * Runs rpt_fun_alis_ozet_getir with only a start and an end date and returns the first result
 * table as ralsarel_view_alis_ozet rows in AlisOzetBilgi. Exceptions are caught, logged and turned
 * into a false IsTransactionSuccess.
 */
using System;
using System.Linq;
using System.Reflection;
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Reports.Buying;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;


namespace RALSAREL.Business.Transactions.Reports.Buying
{
    public class RptAlisOzetBilgiSelectTransaction : BaseBusinessTransaction
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            RptUrunselAlimRequest req = RequestMessage as RptUrunselAlimRequest;
            var res = new RptUrunselAlimResponse();
            var exec = Build.GetCommandExecuter();
            try
            {
                var bag = new ParameterBag();

                // Only the two dates are bound, and both are passed exactly as given. An unset end
                // date is not replaced here, unlike in the range transactions, and no product,
                // firm, group or depot filter is sent.
                bag.AddNewParameter("_baslangic_tarihi", req.baslangic_tarihi);
                bag.AddNewParameter("_bitis_tarihi", req.bitis_tarihi);

                var result = exec.ExecuteSpReader("rpt_fun_alis_ozet_getir", bag);
                // If the reader has no value, the success flag and AlisOzetBilgi both keep their
                // defaults.
                if (result.HasValue)
                {

                    res.IsTransactionSuccess = true;
                    res.AlisOzetBilgi = MappingHelper.MapMultipleObjectToArray<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_view_alis_ozet>(result.FirstTable).ToList();

                }
            }
            catch (Exception ex)
            {
                res.IsTransactionSuccess = false;
                log.Error("[RptAlisOzetBilgiSelectTransaction] bir hata oluştu", ex);
            }

            return res;
        }
    }
}
