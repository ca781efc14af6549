/*
 * Produces the YesilKirmizi recete book for a date range. Both dates are adjusted and sent with
 * isIslemTarihi and recete_tipi to fun_kirmizi_yesil_recete_select, and the rows are mapped into
 * ralsarel_tmp_kirmizi_yesil_recete items. A successful call always returns a list, empty when
 * nothing matched.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Raporlar.ZorunluRecete;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Business.Transactions.Reports.ZorunluRecete
{
    public class YesilKirmiziReceteDefteriSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            YesilKirmiziReceteDefteriRequest req = RequestMessage as YesilKirmiziReceteDefteriRequest;
            YesilKirmiziReceteDefteriResponse res = new YesilKirmiziReceteDefteriResponse();

            // Both dates go through DateMinDateFixer and overwrite the request's fields. These
            // lines sit outside the try, so a null request throws to the caller.
            req.start_date = ConvertHelper.DateMinDateFixer(req.start_date);
            req.end_date = ConvertHelper.DateMinDateFixer(req.end_date);

            ICommandExecuter _executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag prmBag = new ParameterBag();
                prmBag.AddNewParameter("_start_date", req.start_date);
                prmBag.AddNewParameter("_end_date", req.end_date);
                // isIslemTarihi is sent as its own flag alongside the two dates.
                prmBag.AddNewParameter("_is_islem_tarihi", req.isIslemTarihi);
                // The request's recete_tipi is mapped onto the function parameter _recete_turu.
                prmBag.AddNewParameter("_recete_turu", req.recete_tipi);

                // The same row type is used by the AntiTnf list, so a change to its columns
                // affects both reports.
                var r = _executer.ExecuteSpReader("fun_kirmizi_yesil_recete_select", prmBag);
                if (r.HasValue)
                    res.ReceteList = MappingHelper.MapMultipleObjectToArray<ralsarel_tmp_kirmizi_yesil_recete>(r.FirstTable).ToList();
                else
                    res.ReceteList = new System.Collections.Generic.List<ralsarel_tmp_kirmizi_yesil_recete>();

                // Success does not require any rows.
                res.IsTransactionSuccess = true;

            }
            catch (Exception ex)
            {
                // Any exception is reduced to a false flag.
                res.IsTransactionSuccess = false;
            }
            return res;
        }
    }
}
