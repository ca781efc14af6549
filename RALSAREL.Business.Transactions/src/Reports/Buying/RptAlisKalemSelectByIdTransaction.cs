/*
 * Runs the stored function rpt_fun_alis_kalem for one product over a date range and returns its
 * rows as a list of ralsarel_view_rpt_alim_kalem objects. The request is cast, its three fields
 * are bound as named parameters, the first result table is mapped, and any exception is logged and
 * reported through IsTransactionSuccess instead of being thrown.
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
    public class RptAlisKalemSelectByIdTransaction : BaseBusinessTransaction
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // The as cast gives null for a request of another type, so reading req.urun_id throws
            // inside the try and ends in the catch with a false flag.
            RptAlisKalemObjectsRequest req = RequestMessage as RptAlisKalemObjectsRequest;
            var res = new RptAlisKalemObjectsResponse();
            var exec = Build.GetCommandExecuter();
            try
            {
                var bag = new ParameterBag();

                bag.AddNewParameter("_urun_id", req.urun_id);
                bag.AddNewParameter("_baslangic_tarihi", req.baslangic_tarihi);
                bag.AddNewParameter("_bitis_tarihi", req.bitis_tarihi);

                var result = exec.ExecuteSpReader("rpt_fun_alis_kalem", bag);
                // With no reader value, neither the flag nor FaturaBilgi is set here, so both keep
                // the response type's defaults.
                if (result.HasValue)
                {

                    res.IsTransactionSuccess = true;
                    res.FaturaBilgi = MappingHelper.MapMultipleObjectToArray<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_view_rpt_alim_kalem>(result.FirstTable).ToList();
                }
            }
            catch (Exception ex)
            {
                res.IsTransactionSuccess = false;
                log.Error("[RptAlisKalemSelectByIdTransaction] bir hata oluştu", ex);
            }

            return res;
        }
    }
}
