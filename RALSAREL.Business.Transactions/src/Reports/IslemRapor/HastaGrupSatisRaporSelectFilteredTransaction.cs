/*
 * Runs rpt_fun_hasta_satis_performans filtered by a date range, HastaGrupId and HastaId, and
 * returns the rows as HastaEmanetGrupRaporTempObject items in ResultList. The same database
 * function serves HastaSatisRaporSelectTransaction, which sends fixed ids and maps to a different
 * row type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Raporlar.IslemRaporlari;
using RALSAREL.Common.Helpers;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Reports.IslemRapor
{
    public class HastaGrupSatisRaporSelectFilteredTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            HastaGrupSatisRaporRequest RequestMsg = RequestMessage as HastaGrupSatisRaporRequest;
            HastaGrupSatisRaporResponse ResponseMsg = new HastaGrupSatisRaporResponse();
            var DbExecuter = Build.GetCommandExecuter(true);

            try
            {
                ParameterBag PBag = new ParameterBag();
                // The start bound goes through DateMinDateFixer and the end bound through
                // DateMaxDateFixer before binding.
                PBag.AddNewParameter("_baslangic_tarihi",
                    ConvertHelper.DateMinDateFixer(RequestMsg.BaslangicTarihi));
                PBag.AddNewParameter("_bitis_tarihi",
                    ConvertHelper.DateMaxDateFixer(RequestMsg.BitisTarihi));
                // HastaGrupId is bound under the name _teshis_grup_id.
                PBag.AddNewParameter("_teshis_grup_id", RequestMsg.HastaGrupId);
                PBag.AddNewParameter("_hasta_id", RequestMsg.HastaId);

                var RBag = DbExecuter.ExecuteSpReader("rpt_fun_hasta_satis_performans", PBag);

                if (RBag.HasValue)
                {
                    ResponseMsg.ResultList = MappingHelper.MapMultipleObjectToArray<HastaEmanetGrupRaporTempObject>(RBag.FirstTable).ToList();
                }
                else
                {
                    ResponseMsg.ResultList = new List<HastaEmanetGrupRaporTempObject>();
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
