/*
 * Calls rpt_fun_hasta_satis_performans for a date range only and returns the rows as
 * HastaSatisPerformans items in ResultList. It shares that database function with
 * HastaGrupSatisRaporSelectFilteredTransaction but reads no group or patient filter from the
 * request.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Raporlar.IslemRaporlari;
using RALSAREL.Common.Helpers;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Reports.IslemRapor
{
    public class HastaSatisRaporSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            HastaSatisRaporSelectRequest RequestMsg = RequestMessage as HastaSatisRaporSelectRequest;
            HastaSatisRaporSelectResponse ResponseMsg = new HastaSatisRaporSelectResponse();
            var DbExecuter = Build.GetCommandExecuter(true);


            try
            {
                ParameterBag PBag = new ParameterBag();
                PBag.AddNewParameter("_baslangic_tarihi",
                    ConvertHelper.DateMinDateFixer(RequestMsg.BaslangicTarihi));
                PBag.AddNewParameter("_bitis_tarihi",
                    ConvertHelper.DateMinDateFixer(RequestMsg.BitisTarihi));
                // The group and patient arguments are always sent as 0 here, whatever the request
                // holds.
                PBag.AddNewParameter("_teshis_grup_id", 0);
                PBag.AddNewParameter("_hasta_id", 0);

                var RBag = DbExecuter.ExecuteSpReader("rpt_fun_hasta_satis_performans", PBag);

                if (RBag.HasValue)
                {
                    ResponseMsg.ResultList = MappingHelper.MapMultipleObjectToArray<HastaSatisPerformans>(RBag.FirstTable).ToList();
                }
                else
                {
                    ResponseMsg.ResultList = new List<HastaSatisPerformans>();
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
