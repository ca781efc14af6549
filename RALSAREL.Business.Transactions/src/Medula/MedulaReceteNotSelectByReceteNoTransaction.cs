/*
 * Fetches the prescription note for a given prescription number through
 * fun_medula_recete_not_select_by_receteno and maps the first returned row onto a
 * ralsarel_tbl_medula_recete_notu in the response.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;


namespace RALSAREL.Business.Transactions.Medula
{
    public class MedulaReceteNotSelectByReceteNoTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var request = requestMessage as MedulaReceteNotSelectByReceteNoRequest;
            var response = new MedulaReceteNotSelectByReceteNoResponse();
            try
            {
                var db = Data.DependencyController.Build.GetCommandExecuter(true);
                var parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_recete_no", request.ReceteNo);

                var result = db.ExecuteSpReader("fun_medula_recete_not_select_by_receteno", parameterBag);

                // Only the first row is mapped and any further rows are ignored. With no rows this
                // line throws, so the caller sees IsTransactionSuccess false and ReceteNotu unset.
                response.ReceteNotu = MappingHelper.MapSingleObject<ralsarel_tbl_medula_recete_notu>(result.FirstTable.Rows[0]);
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
