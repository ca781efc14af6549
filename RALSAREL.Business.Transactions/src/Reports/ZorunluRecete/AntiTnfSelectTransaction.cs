/*
 * Produces the AntiTnf recete list for a date range. Both dates are adjusted and sent with the
 * isIslemTarihi flag to fun_anti_tnf_recete_select. The rows are mapped into
 * ralsarel_tmp_kirmizi_yesil_recete items, the same row type that the YesilKirmizi book uses.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Raporlar;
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
    public class AntiTnfSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            AntiTnfReceteRequest req = RequestMessage as AntiTnfReceteRequest;
            AntiTnfReceteResponse res = new AntiTnfReceteResponse();

            // Both dates go through DateMinDateFixer, and the results overwrite the request's
            // fields. This runs before the try, so a null request throws straight to the caller
            // instead of yielding a failed response.
            req.start_date = ConvertHelper.DateMinDateFixer(req.start_date);
            req.end_date = ConvertHelper.DateMinDateFixer(req.end_date);

            ICommandExecuter _executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag prmBag = new ParameterBag();
                prmBag.AddNewParameter("_start_date", req.start_date);
                prmBag.AddNewParameter("_end_date", req.end_date);
                prmBag.AddNewParameter("_is_islem_tarihi", req.isIslemTarihi);


                var r = _executer.ExecuteSpReader("fun_anti_tnf_recete_select", prmBag);
                // An empty result gives an empty list rather than null, so after a success
                // ReceteList can be iterated without a null check.
                if (r.HasValue)
                    res.ReceteList = MappingHelper.MapMultipleObjectToArray<ralsarel_tmp_kirmizi_yesil_recete>(r.FirstTable).ToList();
                else
                    res.ReceteList = new System.Collections.Generic.List<ralsarel_tmp_kirmizi_yesil_recete>();

                res.IsTransactionSuccess = true;

            }
            catch (Exception ex)
            {
                // On failure, ReceteList stays as the response set it and the flag is false.
                res.IsTransactionSuccess = false;
            }
            return res;

        }
    }
}
