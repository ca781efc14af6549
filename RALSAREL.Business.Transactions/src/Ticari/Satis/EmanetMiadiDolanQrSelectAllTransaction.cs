/*
 * Lists emanet QR entries for a patient whose miad relates to a given end date. It passes
 * miadBitisTarihi and HastaId to fun_miadi_dolan_emanet_selectall and maps the first result table
 * to ralsarel_view_emanet_qr objects. The result is returned as the SelectedAllItem array of a
 * generic ObjectSelectAllResponse.
 */
using System;

using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Objects.DataBaseTypes;


namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class EmanetMiadiDolanQrSelectAllTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            EmanetMiadiDolanQrSelectAllRequest request = (RequestMessage as EmanetMiadiDolanQrSelectAllRequest);
            ObjectSelectAllResponse response = new ObjectSelectAllResponse();

            var exec = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                ParameterBag bag = new ParameterBag();
                bag.AddNewParameter("_miad", request.miadBitisTarihi, false);
                bag.AddNewParameter("_hasta_id", request.HastaId, false);

                var result = exec.ExecuteSpReader("fun_miadi_dolan_emanet_selectall", bag);
                // Starts with an empty array, so a query with no rows still yields a non-null,
                // zero-length SelectedAllItem.
                response.SelectedAllItem = new object[0];
                if (result.HasValue)
                {
                    response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_view_emanet_qr>(result.FirstTable);
                }

                // Only reached when the query and mapping finish. An exception skips this line,
                // and the empty catch returns the response as built so far.
                response.IsTransactionSuccess = true;
            }
            catch(Exception ex)
            {

            }

            return response;
        }
    }
}
