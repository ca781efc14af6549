/*
 * Runs one stored function with a notice type and a start and end date, and maps its first result
 * table into the generic select-all response; any failure is logged and reported only through the
 * success flag.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Exceptions;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Common.BusinessMessages.ITS;

namespace RALSAREL.Business.Transactions.ITS
{
    /// <summary>
    /// Lists failed ITS notices of one type within a start and end date for display.
    /// </summary>
    public class ITSHataliBildirimFilterSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // A request of another type casts to null here, so reading its first field below
            // throws inside the try and the caller gets a failed response.
            var request = RequestMessage as ItsTumBildirimSelectFilteredRequest;
            var response = new ObjectSelectAllResponse();
            var cmd = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_bildirim_tipi", request.bildirimTipi);
                parameterBag.AddNewParameter("_start_date", request.baslangicTarihi);
                parameterBag.AddNewParameter("_end_date", request.bitisTarihi);

                var returnDt = cmd.ExecuteSpReader("fun_its_bildirim_hatali_filter", parameterBag);
                // With no rows SelectedAllItem is left unset while the call still counts as
                // successful.
                if (returnDt.HasValue)
                    response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_view_its_bildirim_hatali>(returnDt.FirstTable);

                // Reached only after mapping finishes, so a mapping error still ends in the catch
                // as a failure.
                response.IsTransactionSuccess = true;
            }
            catch (Exception exp)
            {
                response.IsTransactionSuccess = false;
                // No error text is put on the response; the exception goes only to the log.
                Logger.Error("[ITSHataliBildirimFilterSelectTransaction] its deaktivasyon bildirimleri filtrelenirken bir hata ile karşılaşıldı.", exp);
            }

            return response;
        }
    }
}
