/*
 * Runs fun_cari_bakiye_select_by_cari_id for the id in an ObjectSelectByIdRequest and maps the
 * returned table into ralsarel_view_borc_alacak objects on an ObjectSelectAllResponse.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class BorcAlacakSelectAllTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Name under which request.id is handed to the database function.
        /// </summary>
        private const string cari_id = "_cari_id";

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as ObjectSelectByIdRequest;
            var response = new ObjectSelectAllResponse();
            var cExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                var Parameters = new ParameterBag();
                Parameters.AddNewParameter(cari_id, request.id);

                var result = cExecuter.ExecuteSpReader("fun_cari_bakiye_select_by_cari_id", Parameters);

                // IsTransactionSuccess is set only inside this branch, so a result with no value
                // leaves the flag untouched and SelectedAllItem unset.
                if (result.HasValue)
                {
                    response.IsTransactionSuccess = true;
                    response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_view_borc_alacak>(result.FirstTable);
                }
            }
            catch(Exception)
            {
                // Any exception ends here, including the one thrown when the message is not an
                // ObjectSelectByIdRequest and request is null; no error text is returned.
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
