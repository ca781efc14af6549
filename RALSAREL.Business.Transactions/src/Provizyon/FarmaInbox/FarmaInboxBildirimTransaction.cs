/*
 * Wraps the FarmaInbox notification records in five business transactions. Three read notification
 * rows from database functions, one reads a single text value into TevziHtml, and one cancels a
 * notification at the FarmaInbox service and then deletes the local row. Every transaction follows
 * the same path: cast the incoming message to its request type, return a failed response at once
 * if the cast gives null, fill a ParameterBag, call one database function, and map the first
 * result table. The classes share no state other than their static loggers, and none depends on
 * another being called first.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Provizyon;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Common.Objects.Provizyon;
using RALSAREL.Common.StaticData.Ayarlar;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using RALSAREL.Entegration.FarmaInbox;
using System;
using System.Linq;
using System.Reflection;

namespace RALSAREL.Business.Transactions.Provizyon.FarmaInbox
{
    /// <summary>
    /// Looks up one notification by prescription number and returns Bildirim as null when the
    /// function yields no rows.
    /// </summary>
    public class FarmaInboxBildirimSelectByIslemNoTransaction : BaseBusinessTransaction
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {

            FarmaInboxBildirimSelectByIslemNoRequest request = RequestMessage as FarmaInboxBildirimSelectByIslemNoRequest;
            FarmaInboxBildirimSelectByIslemNoResponse response = new FarmaInboxBildirimSelectByIslemNoResponse();


            // A wrong request type also lands here, since the as cast yields null, and no database
            // call is made.
            if (request == null)
            {
                response.IsTransactionSuccess = false;
                return response;
            }

            var PSQLCommander = Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                ParameterBag Parameters = new ParameterBag();

                // The parameter is named _islem_no but carries the request's ReceteNo, so the
                // function receives the prescription number under that name.
                Parameters.AddNewParameter("_islem_no",request.ReceteNo,false);

                var resultBag = PSQLCommander.ExecuteSpReader("fun_farmainbox_bildirim_select_by_recete_no", Parameters);

                if (resultBag.HasValue)
                {
                    // Only the first row is mapped; if the function returns several rows for one
                    // number, the rest are ignored.
                    response.Bildirim = MappingHelper.MapSingleObject<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_view_farmainbox_bildirim>(resultBag.FirstTable.Rows[0]);
                }
                else
                {
                    response.Bildirim = null;
                }

                // Success means the query ran, not that a notification exists, so callers must
                // check Bildirim for null.
                response.IsTransactionSuccess = true;

            }
            catch (Exception e)
            {
                response.IsTransactionSuccess = false;
                log.Error("[FarmaInboxBildirimSelectByIslemNoTransaction] reçete nosuna göre reçete tevzi bildirimi sorgulanırken bir hata ile karşılaşıldı. ", e);
            }

            return response;
        }

    }

    /// <summary>
    /// Lists notifications filtered by StartDate, EndDate and BildirimTipi; unlike the lookup
    /// above, it has no logger.
    /// </summary>
    public class FarmaInboxBildirimSelectFilteredTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {

            FarmaInboxBildirimSelectFilteredRequest request = RequestMessage as FarmaInboxBildirimSelectFilteredRequest;
            FarmaInboxBildirimSelectFilteredResponse response = new FarmaInboxBildirimSelectFilteredResponse();


            if (request == null)
            {
                response.IsTransactionSuccess = false;
                return response;
            }

            var PSQLCommander = Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                ParameterBag Parameters = new ParameterBag();

                Parameters.AddNewParameter("_start_date",request.StartDate,false);
                Parameters.AddNewParameter("_end_date",request.EndDate,false);
                Parameters.AddNewParameter("_bildirim_tipi",request.BildirimTipi,false);

                var resultBag = PSQLCommander.ExecuteSpReader("fun_farmainbox_bildirim_select_filtered", Parameters);

                if (resultBag.HasValue)
                {
                    // With no rows the list is not assigned, so BildirimList keeps whatever value
                    // the response type gives it by default.
                    response.BildirimList = MappingHelper.MapMultipleObjectToArray<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_view_farmainbox_bildirim>(resultBag.FirstTable).ToList();
                }

                response.IsTransactionSuccess = true;

            }
            catch (Exception)
            {
                // The exception is swallowed without logging, so the only trace of a failure is
                // IsTransactionSuccess being false.
                response.IsTransactionSuccess = false;
            }

            return response;
        }

    }

    /// <summary>
    /// Checks whether a notification exists for a prescription number and returns the full table
    /// row if so.
    /// </summary>
    public class FarmaInboxBildirimDurumuKontrolTransaction : BaseBusinessTransaction
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {

            FarmaInboxBildirimDurumuKontrolRequest request = RequestMessage as FarmaInboxBildirimDurumuKontrolRequest;
            FarmaInboxBildirimDurumuKontrolResponse response = new FarmaInboxBildirimDurumuKontrolResponse();


            if (request == null)
            {
                response.IsTransactionSuccess = false;
                return response;
            }

            var PSQLCommander = Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                ParameterBag Parameters = new ParameterBag();

                Parameters.AddNewParameter("_recete_numarasi", request.ReceteNumarasi, false);

                var resultBag = PSQLCommander.ExecuteSpReader("fun_farmainbox_kontrol_et", Parameters);

                if (resultBag.HasValue)
                {
                    response.FarmaInboxBildirim = MappingHelper.MapSingleObject<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_farmainbox_bildirim>(resultBag.FirstTable.Rows[0]);
                    // A mapped row whose id is 0 is treated like no row, so callers see null in
                    // both cases; for example, id 0 yields null while id 17 keeps the mapped
                    // object.
                    if (response.FarmaInboxBildirim.id == 0)
                    {
                        response.FarmaInboxBildirim = null;
                    }
                }
                else
                {
                    response.FarmaInboxBildirim = null;
                }

                response.IsTransactionSuccess = true;

            }
            catch (Exception e)
            {
                response.IsTransactionSuccess = false;
                log.Error("[FarmaInboxBildirimDurumuKontrolTransaction] Reçete tevzi bildirimi sorgulanırken bir hata ile karşılaşıldı. ", e);
            }

            return response;
        }

    }

    /// <summary>
    /// Reuses the select-by-number request type and returns the first column of the first result
    /// row as a string in TevziHtml.
    /// </summary>
    public class FarmaInboxBildirimTevziReceteSelectByReceteNoTransaction : BaseBusinessTransaction
    {

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {

            FarmaInboxBildirimSelectByIslemNoRequest request = RequestMessage as FarmaInboxBildirimSelectByIslemNoRequest;
            FarmaInboxBildirimTevziReceteSelectByIslemNoResponse response = new FarmaInboxBildirimTevziReceteSelectByIslemNoResponse();


            if (request == null)
            {
                response.IsTransactionSuccess = false;
                return response;
            }

            var PSQLCommander = Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                ParameterBag Parameters = new ParameterBag();

                Parameters.AddNewParameter("_recete_no", request.ReceteNo, false);

                var resultBag = PSQLCommander.ExecuteSpReader("fun_farmainbox_bildirim_tevzi_recete_select_by_recete_no", Parameters);


                if (resultBag.HasValue)
                {
                    // Only ItemArray[0] is read; a DBNull there becomes an empty string through
                    // ToString, and no rows leaves TevziHtml unassigned.
                    response.TevziHtml = resultBag.FirstTable.Rows[0].ItemArray[0].ToString();
                }

                response.IsTransactionSuccess = true;

            }
            catch (Exception)
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }

    }

    /// <summary>
    /// Cancels a notification at the remote service first and removes the local record only after
    /// the service confirms the cancel.
    /// </summary>
    public class FarmaInboxIptalBildirTransaction : BaseBusinessTransaction
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {

            FarmaInboxIptalBildirimRequest request = RequestMessage as FarmaInboxIptalBildirimRequest;
            FarmaInboxIptalBildirimResponse response = new FarmaInboxIptalBildirimResponse();


            if (request == null)
            {
                response.IsTransactionSuccess = false;
                return response;
            }

            var PSQLCommander = Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                // The credentials come from the static pharmacy settings, so the cancel is always
                // sent as the configured user, never a per-request one.
                FarmaInboxIptalBildirimSonuc result = FarmaIServiceOperations.ReceteTevziIptal(EczaneAyarlari.Ayarlar.medula_kullanici_adi, EczaneAyarlari.Ayarlar.farmainbox_sifre, request.ReceteNumarasi);

                response.ReceteIptalBasarili = result.SilmeBasarili;

                // The local delete runs only when the service reports SilmeBasarili, so the local
                // row is kept whenever the remote cancel fails.
                if (result.SilmeBasarili)
                {
                    ParameterBag Parameters = new ParameterBag();
                    Parameters.AddNewParameter("_recete_numarasi", request.ReceteNumarasi, false);
                    PSQLCommander.ExecuteSpNonReader("fun_farmainbox_bildirim_delete", Parameters);
                }

                // The service text is copied only when non-empty, so ErrorMessageText stays at its
                // default when the service gives none.
                if (!string.IsNullOrEmpty(result.ErrorMessageText))
                {
                    response.ErrorMessageText = result.ErrorMessageText;
                }

                // This is true even when ReceteIptalBasarili is false, so callers must read both
                // flags to tell a refused cancel from a failed call.
                response.IsTransactionSuccess = true;
            }
            catch (Exception e)
            {
                // If the local delete throws after a successful remote cancel, ReceteIptalBasarili
                // is already true while this flag becomes false.
                response.IsTransactionSuccess = false;
                log.Error("[FarmaInboxIptalBildirTransaction] Reçete tevzi iptali sırasında bir hata ile karşılaşıldı. ", e);
            }

            return response;
        }

    }
}
