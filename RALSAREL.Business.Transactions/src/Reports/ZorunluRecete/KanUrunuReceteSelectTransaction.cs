/*
 * Produces the KanUrunu recete list for a date range. Both dates are adjusted and sent with
 * recete_tipi to fun_mor_turuncu_recete_select, and the rows are mapped into
 * ralsarel_tmp_mor_turuncu_recete items. The response always has a list after a successful call,
 * even when it is empty.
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
    public class KanUrunuReceteSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            KanUrunuReceteRequest req = RequestMessage as KanUrunuReceteRequest;
            KanUrunuReceteResponse res = new KanUrunuReceteResponse();

            // Both dates pass through DateMinDateFixer and overwrite the request's fields. This
            // runs outside the try, so a null request throws to the caller.
            req.start_date = ConvertHelper.DateMinDateFixer(req.start_date);
            req.end_date = ConvertHelper.DateMinDateFixer(req.end_date);

            ICommandExecuter _executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag prmBag = new ParameterBag();
                prmBag.AddNewParameter("_start_date", req.start_date);
                prmBag.AddNewParameter("_end_date", req.end_date);
                // The request field recete_tipi is sent under the parameter name _recete_turu.
                // Because the two names differ, a rename on either side must keep this pairing.
                prmBag.AddNewParameter("_recete_turu", req.recete_tipi);

                var r = _executer.ExecuteSpReader("fun_mor_turuncu_recete_select", prmBag);
                // With no rows, an empty list is assigned instead of leaving ReceteList unset.
                if (r.HasValue)
                    res.ReceteList = MappingHelper.MapMultipleObjectToArray<ralsarel_tmp_mor_turuncu_recete>(r.FirstTable).ToList();
                else
                    res.ReceteList = new System.Collections.Generic.List<ralsarel_tmp_mor_turuncu_recete>();

                res.IsTransactionSuccess = true;

            }
            catch (Exception ex)
            {
                // Exceptions from the call or the mapping become a false flag only.
                res.IsTransactionSuccess = false;
            }
            return res;
        }
    }
}
