/*
 * Looks up the ralsarel_view_medula_recete_kalem rows for one id by calling the database function
 * fun_medula_recete_kalemler through the command executer. The request's id is the only parameter,
 * and the first result table is mapped into the SelectedAllItem array of an
 * ObjectSelectAllResponse. The response starts with an empty array, so a call that returns no rows
 * still gives a non-null SelectedAllItem.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes.CustomTypes;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Business.Transactions.Medula
{
    public class GetMedulaReceteKalemlerTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Name under which the request id is bound for the database function.
        /// </summary>
        private const string CS_PARAMETER = "_satis_id";

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var castedRequestMessage = RequestMessage as ObjectSelectByIdRequest;

            var response = new ObjectSelectAllResponse
            {
                SelectedAllItem = new List<ralsarel_view_medula_recete_kalem>().ToArray()
            };

            try
            {
                ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
                ParameterBag parameters = new ParameterBag();
                parameters.AddNewParameter(CS_PARAMETER, castedRequestMessage.id, false);
                ResultBag resultBag = executer.ExecuteSpReader("fun_medula_recete_kalemler", parameters);
                if (resultBag.HasValue)
                {
                    // Only the first result table is mapped. The mapped items are turned into a
                    // fresh array before they replace the empty default.
                    response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_view_medula_recete_kalem>(resultBag.FirstTable).ToArray();
                }
                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                Logger.Error("Medula Reçete Liste Kalemler getirme aşamasında hata oluştu:", ex);
                // A failure keeps the empty array set at construction, so callers must check
                // IsTransactionSuccess and not the array length.
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
