/*
 * Runs fun_cari_bakiyeler_select_filtered with six filter values taken from a
 * CariBakiyeFilteredRequest and maps the returned table into ralsarel_view_borc_alacak objects.
 * The six constants hold the parameter names. Each request field is passed exactly as it arrives,
 * with no defaulting or checking here, so how an empty or missing filter behaves is decided by the
 * database function.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages.Current;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class CariBakiyeFilteredSelectAllTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// One parameter name per request field added below, paired in the same order.
        /// </summary>
        private const string cari_id = "_cari_id";
        private const string cari_tip = "_cari_tip";
        private const string alacak_borc_tumu = "_alacak_borc_tumu";
        private const string hareketsiz_tarih = "_hareketsiz_tarih";
        private const string min_tutar = "_min_tutar";
        private const string max_tutar = "_max_tutar";

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as CariBakiyeFilteredRequest;
            var response = new ObjectSelectAllResponse();
            var cExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                var Parameters = new ParameterBag();
                Parameters.AddNewParameter(cari_id, request.cari_id);
                Parameters.AddNewParameter(cari_tip, request.cari_tip);
                Parameters.AddNewParameter(alacak_borc_tumu, request.alacak_borc_tumu);
                Parameters.AddNewParameter(hareketsiz_tarih, request.hareketsiz_tarih);
                Parameters.AddNewParameter(min_tutar, request.min_tutar);
                Parameters.AddNewParameter(max_tutar, request.max_tutar);

                var result = cExecuter.ExecuteSpReader("fun_cari_bakiyeler_select_filtered", Parameters);

                // An empty result still counts as success here: SelectedAllItem stays unset while
                // IsTransactionSuccess is set to true just after.
                if (result.HasValue)
                {
                    response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_view_borc_alacak>(result.FirstTable);
                }
                response.IsTransactionSuccess = true;
            }
            catch(Exception)
            {
                // Any exception ends as a failed response with no error text, including the one
                // thrown when the message is of another type and request is null.
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
