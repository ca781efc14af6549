/*
 * Fetches sales line summaries for baslangic_tarihi and bitis_tarihi from
 * rpt_fun_satis_ozet_getir, with no product filter, and maps the first result table to
 * ralsarel_view_satis_kalem_ozet_bilgi rows. It uses the same row type and error handling as the
 * list variant. It differs only in the function called and the two parameters sent.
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
using System.Linq;

#endregion USING REGION

namespace RALSAREL.Business.Transactions.Reports.Buying
{
    public class RptSatisOzetBilgiSelectTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// This static per-type logger is resolved through reflection and is used only in the catch
        /// below.
        /// </summary>
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            RALSAREL.Common.BusinessMessages.Selling.Reports.RptUrunselSatisRequest Request = RequestMessage as RALSAREL.Common.BusinessMessages.Selling.Reports.RptUrunselSatisRequest;
            RALSAREL.Common.BusinessMessages.Selling.Reports.RptUrunselSatisResponse Response = new RALSAREL.Common.BusinessMessages.Selling.Reports.RptUrunselSatisResponse();
            ICommandExecuter commandExecuter = Build.GetCommandExecuter();
            try
            {
                ParameterBag parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_baslangic_tarihi", Request.baslangic_tarihi);
                parameterBag.AddNewParameter("_bitis_tarihi", Request.bitis_tarihi);
                RALSAREL.Data.DBExecuter.DBBases.ResultBag resultBag = commandExecuter.ExecuteSpReader("rpt_fun_satis_ozet_getir", parameterBag);

                // When the function returns nothing, neither SatisOzetBilgi nor
                // IsTransactionSuccess is assigned, so both keep the response's initial values.
                if (resultBag.HasValue)
                {
                    Response.IsTransactionSuccess = true;
                    Response.SatisOzetBilgi = MappingHelper.MapMultipleObjectToArray<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_view_satis_kalem_ozet_bilgi>(resultBag.FirstTable).ToList();
                }
            }
            catch (Exception ex)
            {
                // Any exception ends here, including the one raised by a null request from a
                // failed cast, and is logged with the class tag.
                Response.IsTransactionSuccess = false;
                log.Error("[RptSatisOzetBilgiSelectTransaction] bir hata oluştu", ex);
            }


            return Response;
        }
    }
}
