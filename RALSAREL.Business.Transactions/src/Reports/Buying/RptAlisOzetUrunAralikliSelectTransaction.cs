/*
 * Sends the same ten filters as the miad variant to rpt_fun_alis_ozet_getir and maps the first
 * result table to ralsarel_view_alis_ozet rows in AlisOzetBilgi. Empty end dates are widened to
 * DateTime.MaxValue before binding. Errors are logged and reported through a false
 * IsTransactionSuccess.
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
    public class RptAlisOzetUrunAralikliSelectTransaction : BaseBusinessTransaction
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


                bag.AddNewParameter("_baslangic_tarihi", req.baslangic_tarihi);
                // The default DateTime equals new DateTime(1,1,1), so an end date the caller never
                // set is replaced with DateTime.MaxValue. This leaves the range open at the top.
                // The replacement is written back into the request object.
                if (req.bitis_tarihi == new DateTime(1, 1, 1))
                {
                    req.bitis_tarihi = DateTime.MaxValue;
                }
                bag.AddNewParameter("_bitis_tarihi", req.bitis_tarihi);

                bag.AddNewParameter("_vade_baslangic_tarihi", req.vade_baslangic_tarihi);
                // The vade end date gets the same treatment. Both start dates pass through
                // untouched.
                if (req.vade_bitis_tarihi == new DateTime(1,1,1))
                {
                    req.vade_bitis_tarihi = DateTime.MaxValue;
                }
                bag.AddNewParameter("_vade_bitis_tarihi", req.vade_bitis_tarihi);

                // These six values are forwarded as they are, with no defaulting or range check in
                // this method.
                bag.AddNewParameter("_ilk_urun", req.ilk_urun);
                bag.AddNewParameter("_son_urun", req.son_urun);
                bag.AddNewParameter("_recete_tipi", req.recete_tipi);
                bag.AddNewParameter("_firma_id", req.firma_id);
                bag.AddNewParameter("_urun_grup_id", req.urun_grup_id);
                bag.AddNewParameter("_depo_id", req.depo_id);

                // This is the same function name that RptAlisOzetBilgiSelectTransaction calls, but
                // here it is called with eight more named parameters.
                var result = exec.ExecuteSpReader("rpt_fun_alis_ozet_getir", bag);
                if (result.HasValue)
                {

                    res.IsTransactionSuccess = true;
                    res.AlisOzetBilgi = MappingHelper.MapMultipleObjectToArray<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_view_alis_ozet>(result.FirstTable).ToList();
            
                }
            }
            catch (Exception ex)
            {
                res.IsTransactionSuccess = false;
                log.Error("[RptAlisOzetUrunAralikliSelectTransaction] bir hata oluştu", ex);
            }

            return res;
        }
    }
}
