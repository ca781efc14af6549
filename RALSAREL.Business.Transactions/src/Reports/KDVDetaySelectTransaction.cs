/*
 * Runs the KDV detail report by sending the request's date range and perakendeFaturaGetir flag to
 * the database function fun_rpt_kdv_detay. The returned rows are mapped into
 * ralsarel_tmp_kdv_detay items on a generic select-all response. Any failure shows up only as
 * IsTransactionSuccess false.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Raporlar;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.StaticData;

namespace RALSAREL.Business.Transactions.Reports
{
    public class KDVDetaySelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // The as-cast gives null for any other request type. Nothing checks for that null, so
            // the first property read below throws inside the try and the call ends with
            // IsTransactionSuccess false.
            KdvDetayRaporRequest req = RequestMessage as KdvDetayRaporRequest;
            ObjectSelectAllResponse res = new ObjectSelectAllResponse();
            ICommandExecuter _executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag prmBag = new ParameterBag();
                // Unlike the cash queries, these dates are sent without day-boundary adjustment;
                // the function counts the end date's whole day.
                prmBag.AddNewParameter("_baslangic", req.tarihBaslangic);
                prmBag.AddNewParameter("_bitis", req.tarihBitis);
                prmBag.AddNewParameter("_faturasiz_perakende_getir", req.perakendeFaturaGetir);
                ResultBag b = _executer.ExecuteSpReader("fun_rpt_kdv_detay",
                    prmBag
                    );
                // When the result bag has no value, SelectedAllItem stays as the response was
                // created, yet the call still counts as successful.
                if (b.HasValue)
                    res.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tmp_kdv_detay>(b.FirstTable); ;
                res.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                // Every database or mapping exception ends here. The exception is not passed on,
                // so callers see only the false flag and no error detail.
                res.IsTransactionSuccess = false;
            }
            return res;
        }
    }
}
