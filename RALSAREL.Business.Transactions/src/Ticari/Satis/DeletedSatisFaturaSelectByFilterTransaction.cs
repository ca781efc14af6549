/*
 * Looks up ralsarel_view_satis_liste_silinenler rows through
 * fun_deleted_satis_fatura_select_filtered, filtered by a date range and by the request's
 * IslemTipi, UserId, UrunId, GlobalTicaretNo and SeriNo, and returns them as FilteredList.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Entegration;
using RALSAREL.Entegration.Bill.Entegration;


namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class DeletedSatisFaturaSelectByFilterTransaction:BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as DeletedSatisFaturaSelectByFilterRequest;
            var response = new DeletedSatisFaturaSelectByFilterResponse();
            var cExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                var Parameters = new ParameterBag();
                // Both dates go through ConvertHelper.DateMinDateFixer before being passed, and
                // the fixed values are written back onto the request object, so the caller's
                // request is changed by this call.
                request.StartDate = ConvertHelper.DateMinDateFixer(request.StartDate);
                request.EndDate = ConvertHelper.DateMinDateFixer(request.EndDate);
                Parameters.AddNewParameter("_fatura_tarih_bas", request.StartDate);
                Parameters.AddNewParameter("_fatura_tarih_bitis", request.EndDate);
                Parameters.AddNewParameter("_islem_tipi", request.IslemTipi);
                Parameters.AddNewParameter("_user_id", request.UserId);
                Parameters.AddNewParameter("_urun_id", request.UrunId);
                Parameters.AddNewParameter("_global_ticaret_numarasi", request.GlobalTicaretNo);
                Parameters.AddNewParameter("_seri_numarasi", request.SeriNo);

                var result = cExecuter.ExecuteSpReader("fun_deleted_satis_fatura_select_filtered", Parameters);

                // Success is set before mapping, so a query with no value still succeeds with
                // FilteredList left unset; a mapping exception is caught below and sets the flag
                // back to false.
                response.IsTransactionSuccess = true;
                if (result.HasValue)
                {
                    response.FilteredList = MappingHelper.MapMultipleObjectToArray<ralsarel_view_satis_liste_silinenler>(result.FirstTable);
                }
            }
            catch (Exception)
            {
                // Any exception, including a null request when the message is of another type,
                // gives a failed response with no error text.
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
