/*
 * Looks up UTS notification rows that match a filter and returns them as a list in
 * UTSBildirimListesiResponse. Twelve named parameters go to fun_uts_bildirimleri_select_filtered:
 * ten from the request's bildirimler object, plus a start and end date for the operation date. The
 * first result table is then mapped into ralsarel_tbl_uts_bildirimler objects. How empty or null
 * filter values narrow the search is decided inside that database function.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.ParameterHelper;
using RALSAREL.Common.Objects.BusinessMessages.UTS;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Linq;
using System.Reflection;

namespace RALSAREL.Business.Transactions.UTS
{

    public class UTSBildirimSorgulamaTransaction : BaseBusinessTransaction
    {
        private static readonly RalsarelLogger log =
            RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as UTSBildirimListesiFiltreRequest;
            var response = new UTSBildirimListesiResponse();
            // The executer is obtained outside the try, so a failure while getting it propagates
            // to the caller unlogged.
            var connector = Data.DependencyController.Build.GetCommandExecuter(true);
            try

            {
                // Each value goes in exactly as the request holds it, with no trimming or null
                // replacement.
                var parametreler = new ParameterBag();

                parametreler.AddNewParameter("_urun_id", request.bildirimler.urun_id);
                parametreler.AddNewParameter("_urun_barkod", request.bildirimler.urun_barkod);
                parametreler.AddNewParameter("_lot_no", request.bildirimler.lot_no);
                parametreler.AddNewParameter("_seri_no", request.bildirimler.seri_no);
                parametreler.AddNewParameter("_tckn", request.bildirimler.tckn);
                parametreler.AddNewParameter("_kurum_no", request.bildirimler.kurum_no);
                parametreler.AddNewParameter("_belge_no", request.bildirimler.belge_no);
                parametreler.AddNewParameter("_bildirim_tipi", request.bildirimler.bildirim_tipi);
                parametreler.AddNewParameter("_bas_islem_tarihi", request.BaslangicTarihi);
                parametreler.AddNewParameter("_bit_islem_tarihi", request.BitisTarihi);
                parametreler.AddNewParameter("_islem_id", request.bildirimler.islem_id);
                parametreler.AddNewParameter("_islem_tipi", request.bildirimler.islem_tipi);

                
                var returnResults =
                    connector.ExecuteSpReader("fun_uts_bildirimleri_select_filtered", parametreler);

                // With no result, neither Bildirimler nor IsTransactionSuccess is set here; both
                // keep the initial values the response object was created with.
                if (returnResults.HasValue)
                {
                    // ToList copies the mapped array into the list type the response exposes.
                    response.Bildirimler = MappingHelper
                        .MapMultipleObjectToArray<ralsarel_tbl_uts_bildirimler>(returnResults.FirstTable).ToList();
                    response.IsTransactionSuccess = true;
                }

            }
            catch (Exception ex)

            {
                log.Error("[UTSBildirimSorgulamaTransaction] bir hata oluştur", ex);
                response.IsTransactionSuccess = false;

            }
            return response;
        }
    }
}
