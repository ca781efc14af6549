/*
 * Reads the recete kayit defteri rows for a date range, optionally narrowed by recete_id, through
 * fun_recete_kayit_defter_select. The rows are mapped to ralsarel_tmp_recete_kayit_defteri items.
 * The date adjustment mutates the request before the database call.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Raporlar.ZorunluRecete;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Linq;

namespace RALSAREL.Business.Transactions.Reports.ZorunluRecete
{
    public class ReceteTakipDefteriSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ReceteKayitDefteriRequest req = RequestMessage as ReceteKayitDefteriRequest;
            ReceteKayitDefteriResponse res = new ReceteKayitDefteriResponse();

            // Both dates pass through DateMinDateFixer outside the try, so a null request throws
            // to the caller instead of failing quietly.
            req.start_date = RALSAREL.Common.Helpers.ConvertHelper.DateMinDateFixer(req.start_date);
            req.end_date = RALSAREL.Common.Helpers.ConvertHelper.DateMinDateFixer(req.end_date);

            ICommandExecuter _executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag prmBag = new ParameterBag();
                prmBag.AddNewParameter("_start_date", req.start_date);
                prmBag.AddNewParameter("_end_date", req.end_date);
                // recete_id is sent as given; how the function treats an empty id is decided on
                // the database side.
                prmBag.AddNewParameter("_recete_id", req.recete_id);
                var r = _executer.ExecuteSpReader("fun_recete_kayit_defter_select", prmBag);
                // Unlike the other recete lists, success and ReceteList are set only when rows
                // come back. Otherwise ReceteList is not assigned and the flag keeps its initial
                // value.
                if (r.HasValue)
                {
                    res.IsTransactionSuccess = true;
                    res.ReceteList = MappingHelper.MapMultipleObjectToArray<ralsarel_tmp_recete_kayit_defteri>(r.FirstTable).ToList();
                }


            }
            catch (Exception ex)
            {
                // Exceptions become a false flag with no detail.
                res.IsTransactionSuccess = false;
            }
            return res;
        }
    }
}
