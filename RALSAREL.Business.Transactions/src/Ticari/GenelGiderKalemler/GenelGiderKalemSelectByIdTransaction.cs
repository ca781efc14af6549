/*
 * Reads one general expense item by id through fun_genel_gider_kalemler_select and maps the first
 * returned row onto the entity type.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.Ticari.GenelGiderKalemler
{
    public class GenelGiderKalemSelectByIdTransaction : BaseBusinessTransaction
    {
        private const string CS_SELECT_PARAMETER = "_id";

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByIdRequest request = RequestMessage as ObjectSelectByIdRequest;
            ObjectSelectByIdResponse response = new ObjectSelectByIdResponse();
            // The request must be an ObjectSelectByIdRequest: its id is read before the try block,
            // so an exception here is not handled below.
            var selectId = request.id;
            var iCommandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                var inputParameters = new ParameterBag();
                inputParameters.AddNewParameter(CS_SELECT_PARAMETER, selectId);
                var resultBag = iCommandExecuter.ExecuteSpReader("fun_genel_gider_kalemler_select", inputParameters);

                // With no rows, SelectedByIdItem stays unset while the call still reports success;
                // with several rows, only the first is mapped.
                if (resultBag.HasValue)
                {
                    response.SelectedByIdItem = MappingHelper.MapSingleObject<ralsarel_tbl_genel_gider_kalemler>(resultBag.FirstTable.Rows[0]);
                }

                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                // The exception is discarded; only the flag tells the caller the read failed.
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
