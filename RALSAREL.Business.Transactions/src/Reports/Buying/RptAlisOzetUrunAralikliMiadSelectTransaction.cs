/*
 * Builds a ten-parameter call to rpt_fun_alis_ozet_getir_miad, covering two date ranges, a product
 * range and four filters, and maps the first result table to ralsarel_view_alis_ozet_miad rows in
 * AlisOzetBilgiMiad. Empty end dates are widened before binding. Any exception is logged and
 * reported as a false success flag.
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
    public class RptAlisOzetUrunAralikliMiadSelectTransaction : BaseBusinessTransaction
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
                // An unset DateTime holds its default, year 1 January 1, which equals new
                // DateTime(1,1,1). In that case the end date becomes DateTime.MaxValue, so the
                // range has no upper limit. The request object itself is changed, so the caller
                // sees MaxValue afterwards. Start dates are sent unchanged.
                if (req.bitis_tarihi == new DateTime(1, 1, 1))
                {
                    req.bitis_tarihi = DateTime.MaxValue;
                }
                bag.AddNewParameter("_bitis_tarihi", req.bitis_tarihi);

                // The vade range follows the same rule: the start is sent as given, and an unset
                // end is raised to DateTime.MaxValue before binding.
                bag.AddNewParameter("_vade_baslangic_tarihi", req.vade_baslangic_tarihi);
                if (req.vade_bitis_tarihi == new DateTime(1,1,1))
                {
                    req.vade_bitis_tarihi = DateTime.MaxValue;
                }
                bag.AddNewParameter("_vade_bitis_tarihi", req.vade_bitis_tarihi);

                // The product range and the four id filters are bound exactly as received. Nothing
                // is defaulted or checked here.
                bag.AddNewParameter("_ilk_urun", req.ilk_urun);
                bag.AddNewParameter("_son_urun", req.son_urun);
                bag.AddNewParameter("_recete_tipi", req.recete_tipi);
                bag.AddNewParameter("_firma_id", req.firma_id);
                bag.AddNewParameter("_urun_grup_id", req.urun_grup_id);
                bag.AddNewParameter("_depo_id", req.depo_id);

                // This differs from RptAlisOzetUrunAralikliSelectTransaction only in the function
                // it calls, the mapped row type and the response property it fills.
                var result = exec.ExecuteSpReader("rpt_fun_alis_ozet_getir_miad", bag);
                if (result.HasValue)
                {

                    res.IsTransactionSuccess = true;
                    res.AlisOzetBilgiMiad = MappingHelper.MapMultipleObjectToArray<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_view_alis_ozet_miad>(result.FirstTable).ToList();
                    
                }
            }
            catch (Exception ex)
            {
                res.IsTransactionSuccess = false;
                log.Error("[RptAlisOzetUrunAralikliMiadSelectTransaction] bir hata oluştu", ex);
            }

            return res;
        }
    }
}
