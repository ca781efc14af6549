/*
 * Calls the database report function rpt_fun_esdeger_donemlik_bilgi with a date range, a product
 * id list and an equivalence-group list. It maps the first returned table into the response's
 * per-period group figures. The success flag is set only after the call and mapping finish, and
 * any exception turns it false.
 */
using System;
using System.Linq;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Raporlar.IslemRaporlari;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.CommonObjects.Report;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Reports.IslemRapor
{
    /// <summary>
    /// Returns per-group figures for equivalent products over a period, filtered by product and
    /// equivalence-group lists.
    /// </summary>
    public class EsdegerDonemlikBilgiSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            EsdegerDonemlikBilgiReportRequest RequestMsg = RequestMessage as EsdegerDonemlikBilgiReportRequest;
            EsdegerDonemlikBilgiReportObjectResponse ResponseMsg = new EsdegerDonemlikBilgiReportObjectResponse();
            var DbExecuter = Build.GetCommandExecuter(true);
            try
            {
                ParameterBag PBag = new ParameterBag();
                // Dates are passed as received, without the min/max fixers other reports use.
                PBag.AddNewParameter("_start_date", RequestMsg.StartDate);
                PBag.AddNewParameter("_end_date", RequestMsg.EndDate);
                // When UrunListesi is null, the null-conditional chain passes null rather than an
                // empty list; otherwise only each product's urun_id is sent.
                PBag.AddNewParameter("_urun_id_list", RequestMsg.UrunListesi?.Select(x => x.urun_id).ToList());
                PBag.AddNewParameter("_esgrup_list", RequestMsg.EsGrupList);
                var RBag = DbExecuter.ExecuteSpReader("rpt_fun_esdeger_donemlik_bilgi", PBag);

                // With no returned value, donemlikBilgi keeps its default and the transaction
                // still reports success.
                if (RBag.HasValue)
                {
                    ResponseMsg.donemlikBilgi =
                        MappingHelper.MapMultipleObject<rpr_esdeger_grup_donemlik_bilgi>(RBag.FirstTable);
                }
                ResponseMsg.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                // The exception itself is discarded, so callers see only the false flag.
                ResponseMsg.IsTransactionSuccess = false;
            }

            return ResponseMsg;
        }
    }
}
