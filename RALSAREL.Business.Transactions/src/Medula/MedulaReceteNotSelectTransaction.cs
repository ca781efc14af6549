/*
 * Does the same lookup as MedulaReceteNotSelectByReceteNoTransaction, but keys it on the
 * prescription id through fun_medula_recete_not_select and uses the generic
 * ObjectSelectByIdRequest and ObjectSelectByIdResponse messages.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Medula
{
    public class MedulaReceteNotSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var request = requestMessage as ObjectSelectByIdRequest;
            var response = new ObjectSelectByIdResponse();

            try
            {
                var db = Data.DependencyController.Build.GetCommandExecuter(true);
                var parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_recete_id", request.id);

                var result = db.ExecuteSpReader("fun_medula_recete_not_select", parameterBag);

                // Any extra rows are dropped. With no rows the indexer throws, and the catch turns
                // that into a failure with SelectedByIdItem left unset.
                response.SelectedByIdItem = MappingHelper.MapSingleObject<ralsarel_tbl_medula_recete_notu>(result.FirstTable.Rows[0]);
                response.IsTransactionSuccess = true;
            }
            catch (Exception e)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
