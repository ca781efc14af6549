/*
 * Returns sales line summaries for a start and end date, restricted to a list of products, by
 * calling rpt_fun_satis_ozet_list_getir. The first result table is mapped to
 * ralsarel_view_satis_kalem_ozet_bilgi rows in SatisOzetBilgi. Errors are written to the class's
 * static logger and surfaced through IsTransactionSuccess.
 */
#region USING REGION

using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Selling.Reports;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;
using System;
using System.Collections.Generic;
using System.Linq;

#endregion USING REGION

namespace RALSAREL.Business.Transactions.Reports.Buying
{
    public class RptSatisOzetBilgiSelectListTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// There is one logger per class, named after the declaring type that reflection finds when
        /// the type is initialised.
        /// </summary>
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            RALSAREL.Common.BusinessMessages.Selling.Reports.RptUrunselSatisListRequest Request = RequestMessage as RALSAREL.Common.BusinessMessages.Selling.Reports.RptUrunselSatisListRequest;
            RALSAREL.Common.BusinessMessages.Selling.Reports.RptUrunselSatisListResponse Response = new RALSAREL.Common.BusinessMessages.Selling.Reports.RptUrunselSatisListResponse();
            ICommandExecuter commandExecuter = Build.GetCommandExecuter();
            try
            {
                ParameterBag parameterBag = new ParameterBag();



                // Unlike the detail transaction, UrunIdList is read without a null check, so a
                // null list throws here and the request ends as a logged failure. An empty list is
                // passed on as an empty id list.
                List<int> urun_id_list = Request.UrunIdList.Select(ex => ex.urun_id).ToList();


                parameterBag.AddNewParameter("_baslangic_tarihi", Request.baslangic_tarihi);
                parameterBag.AddNewParameter("_bitis_tarihi", Request.bitis_tarihi);
                parameterBag.AddNewParameter("_urun_id_list", urun_id_list);
                RALSAREL.Data.DBExecuter.DBBases.ResultBag resultBag = commandExecuter.ExecuteSpReader("rpt_fun_satis_ozet_list_getir", parameterBag);

                if (resultBag.HasValue)
                {
                    // The flag is set before mapping, but a mapping exception still reaches the
                    // catch, which sets it back to false.
                    Response.IsTransactionSuccess = true;
                    Response.SatisOzetBilgi = MappingHelper.MapMultipleObjectToArray<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_view_satis_kalem_ozet_bilgi>(resultBag.FirstTable).ToList();
                }
            }
            catch (Exception ex)
            {
                Response.IsTransactionSuccess = false;
                log.Error("[RptSatisOzetBilgiSelectListTransaction] bir hata oluştu", ex);
            }


            return Response;
        }
    }
}
