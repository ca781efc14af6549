/*
 * Fetches one ralsarel_tbl_medula_silinen_recete record by prescription number through
 * fun_medula_silinen_recete_select_by_receteno and returns it as SelectedByIdItem. The request is
 * a SatisFaturaIdSelectByIslemNoRequest, and only its ReceteNo is read.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.Medula
{
    public class MedulaSilinenReceteSelectByReceteNoTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as SatisFaturaIdSelectByIslemNoRequest;
            var response = new ObjectSelectByIdResponse();

            try
            {
                var cExecute = Data.DependencyController.Build.GetCommandExecuter();
                var param = new ParameterBag();

                // ReceteNo is passed under the parameter name _islem_no, which is the name the
                // stored function takes.
                param.AddNewParameter("_islem_no", request.ReceteNo);

                var result = cExecute.ExecuteSpReader("fun_medula_silinen_recete_select_by_receteno", param);

                if (result.HasValue)
                {
                    // Only the first row is mapped. Without a result, SelectedByIdItem stays unset
                    // while success is still reported.
                    response.SelectedByIdItem = MappingHelper.MapSingleObject<ralsarel_tbl_medula_silinen_recete>(result.FirstTable.Rows[0]);
                }

                response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {

                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
