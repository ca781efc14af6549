/*
 * Runs the rpt_fun_donemlik_hasta_aidiyet_analiz report from a DonemselHastaAidiyetSelectRequest.
 * The date bounds pass through the ConvertHelper date helpers, the MinimumGelis, ToplamGelis and
 * ToplamCiroAraligi filters are bound unchanged, and the first result table is mapped to
 * DonemselHastaAidiyetObject items in ResultList.
 */
using System;
using System.Linq;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Raporlar.IslemRaporlari;
using RALSAREL.Common.Helpers;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Reports.IslemRapor
{
    public class DonemselHastaAidiyetSelectFilteredTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            DonemselHastaAidiyetSelectRequest RequestMsg = RequestMessage as DonemselHastaAidiyetSelectRequest;
            DonemselHastaAidiyetSelectResponse ResponseMsg = new DonemselHastaAidiyetSelectResponse();
            var DbExecuter = Build.GetCommandExecuter(true);


            try
            {
                ParameterBag PBag = new ParameterBag();
                // Start and end go through separate helpers, DateMinDateFixer and
                // DateMaxDateFixer, before binding; the request's own properties are not changed.
                PBag.AddNewParameter("_start_date", ConvertHelper.DateMinDateFixer(RequestMsg.StartDate));
                PBag.AddNewParameter("_end_date", ConvertHelper.DateMaxDateFixer(RequestMsg.EndDate));
                PBag.AddNewParameter("_minimum_gelis", RequestMsg.MinimumGelis);
                PBag.AddNewParameter("_toplam_gelis", RequestMsg.ToplamGelis);
                PBag.AddNewParameter("_toplam_ciro_araligi", RequestMsg.ToplamCiroAraligi);
                var RBag = DbExecuter.ExecuteSpReader("rpt_fun_donemlik_hasta_aidiyet_analiz", PBag);

                // Without a value, ResultList keeps whatever the response constructor gave it, yet
                // the call still counts as a success.
                if (RBag.HasValue)
                {
                    ResponseMsg.ResultList = MappingHelper
                        .MapMultipleObjectToArray<DonemselHastaAidiyetObject>(RBag.FirstTable).ToList();
                }

                ResponseMsg.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                ResponseMsg.IsTransactionSuccess = false;
            }


            return ResponseMsg;
        }
    }
}
