/*
 * Lists kontrole tabi ilaclar entries between two dates through fun_kontrole_tabi_ilaclar_select.
 * The rows are mapped to ralsarel_tmp_kontrole_tabi_ilaclar items and returned in ReceteList. Only
 * the two dates are sent; no type or flag filter is passed.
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
    public class KontroleTabiIlaclarSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            KontroleTabiIlaclarSelectRequest req = RequestMessage as KontroleTabiIlaclarSelectRequest;
            KontroleTabiIlaclarSelectResponse res = new KontroleTabiIlaclarSelectResponse();

            // Both dates go through DateMinDateFixer and overwrite the request's fields. This runs
            // before the try, so a null request throws to the caller rather than returning a
            // failed response.
            req.start_date = ConvertHelper.DateMinDateFixer(req.start_date);
            req.end_date = ConvertHelper.DateMinDateFixer(req.end_date);


            ICommandExecuter _executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag prmBag = new ParameterBag();
                prmBag.AddNewParameter("_start_date", req.start_date);
                prmBag.AddNewParameter("_end_date", req.end_date);

                var r = _executer.ExecuteSpReader("fun_kontrole_tabi_ilaclar_select", prmBag);
                // An empty result yields an empty list, so a successful response never carries a
                // null ReceteList.
                if (r.HasValue)
                    res.ReceteList = MappingHelper.MapMultipleObjectToArray<ralsarel_tmp_kontrole_tabi_ilaclar>(r.FirstTable).ToList();
                else
                    res.ReceteList = new System.Collections.Generic.List<ralsarel_tmp_kontrole_tabi_ilaclar>();

                // Success does not depend on rows being found.
                res.IsTransactionSuccess = true;

            }
            catch (Exception ex)
            {
                // Failures end here and are reported only through the flag.
                res.IsTransactionSuccess = false;
            }
            return res;
        }
    }
}
