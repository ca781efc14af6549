/*
 * Returns sales returns that match optional filters for account, transaction number, dates,
 * product, barcode, serial number and amount range. Missing start or end dates are replaced by
 * very wide bounds, and supplied dates are moved forward six hours before being sent. Rows from
 * the first result table are mapped from a view type and can then be filtered further in memory by
 * their uts_bilgi value. Unlike the line-item listing, success is true even when no rows are
 * returned, as long as nothing throws.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Linq;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class SatisIadeFaturaListelemeTransaction : BaseBusinessTransaction
    {
        #region Methods

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {

            var CurrentRequest = RequestMessage as SatisIadeFaturaListelemeRequest;

            var Response = new ObjectSelectAllResponse();

            var ioInstance = Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                var parameters = new Data.DBExecuter.DBHelpers.ParameterBag();
                parameters.AddNewParameter("_cari_id", CurrentRequest.CariID);
                parameters.AddNewParameter("_fatura_id", CurrentRequest.IslemNo);
                // A supplied start date at 00:00 is sent as 06:00 on the same day. A null date
                // falls back to the fixed early bound.
                parameters.AddNewParameter("_start_date", CurrentRequest.SatisStartDate == null ? Convert.ToDateTime("01-01-1980") : CurrentRequest.SatisStartDate.Value.AddHours(6));
                // The end date follows the same rule as the start date, falling back to a fixed
                // far-future bound.
                parameters.AddNewParameter("_end_date", CurrentRequest.SatisEndDate == null ? Convert.ToDateTime("01-01-2090") : CurrentRequest.SatisEndDate.Value.AddHours(6));
                parameters.AddNewParameter("_urun_id", CurrentRequest.UrunId);
                parameters.AddNewParameter("_urun_barkod", CurrentRequest.Barkod);
                parameters.AddNewParameter("_seri_numarasi", CurrentRequest.SeriNo);
                parameters.AddNewParameter("_tutar_max", CurrentRequest.MaxToplamTutar);
                parameters.AddNewParameter("_tutar_min", CurrentRequest.MinToplamTutar);
                var resultBag = ioInstance.ExecuteSpReader("fun_satis_iade_select_filtered",
                    parameters);

                if (resultBag.HasValue)
                {
                    Response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_view_satis_iade_liste>(resultBag.FirstTable);
                    // This filter is applied after the query, so the procedure still returns every
                    // match and rows with any other uts_bilgi value are dropped here.
                    if (CurrentRequest.UtsBilgi)
                    {
                        // The cast depends on SelectedAllItem still holding the array mapped just
                        // above.
                        Response.SelectedAllItem = ((ralsarel_view_satis_iade_liste[])Response.SelectedAllItem).Where(x => x.uts_bilgi == 2).ToArray();
                    }
                }

                Response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                Response.IsTransactionSuccess = false;
            }

            return Response;
        }

        #endregion
    }
}
