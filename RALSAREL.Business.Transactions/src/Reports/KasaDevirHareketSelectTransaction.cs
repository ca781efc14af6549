/*
 * Lists kasa devir movements for one kasa user over a date range. The date bounds are adjusted
 * with ConvertHelper, sent with the request id to fun_kasa_devir_hareket_select_by_date, and the
 * resulting rows are mapped to ralsarel_view_kasa_devir_hareket items. The request object's dates
 * are overwritten in place, so the caller sees the adjusted values afterwards.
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
    public class KasaDevirHareketSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByDateAndIdRequest req = RequestMessage as ObjectSelectByDateAndIdRequest;
            ObjectSelectAllResponse res = new ObjectSelectAllResponse();
            // Input that is not an ObjectSelectByDateAndIdRequest fails here, before the date
            // adjustment below would dereference it.
            if (req == null)
            {
                res.IsTransactionSuccess = false;
                return res;
            }
            //Tarih aralıkları fixleniyor
            req.tarihBaslangic = req.tarihBaslangic.HasValue ? RALSAREL.Common.Helpers.ConvertHelper.DateMinDateFixer(req.tarihBaslangic.Value) : (DateTime?)null;
            // Each bound is adjusted only when it is set: the start goes through DateMinDateFixer
            // and the end through DateMaxDateFixer. A missing bound stays null and is sent as a
            // null parameter. These calls run outside the try, so an exception from them reaches
            // the caller instead of becoming a failed response.
            req.tarihBitis = req.tarihBitis.HasValue ? RALSAREL.Common.Helpers.ConvertHelper.DateMaxDateFixer(req.tarihBitis.Value) : (DateTime?)null;

            ICommandExecuter _executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag prmBag = new ParameterBag();
                prmBag.AddNewParameter("_baslangic", req.tarihBaslangic);
                prmBag.AddNewParameter("_bitis", req.tarihBitis);
                // The request's generic id field carries the kasa user id for the function.
                prmBag.AddNewParameter("_kasa_user_id", req.id);
                ResultBag b = _executer.ExecuteSpReader("fun_kasa_devir_hareket_select_by_date",
                    prmBag
                    );
                // An empty result leaves SelectedAllItem unset, but the call still reports
                // success.
                if (b.HasValue)
                    res.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_view_kasa_devir_hareket>(b.FirstTable); ;
                res.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                // Any exception from the executer or the mapping becomes a plain false flag.
                res.IsTransactionSuccess = false;
            }
            return res;
        }
    }
}
