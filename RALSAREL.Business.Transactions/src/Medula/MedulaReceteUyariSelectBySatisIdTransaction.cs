/*
 * Lists every prescription warning record tied to one sale id through
 * fun_satis_uyari_kodu_select_by_satis_id. The rows are mapped into
 * ralsarel_tbl_medula_recete_uyari objects and returned as a list. When there are no rows, an
 * empty list is returned instead of null.
 */
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Data;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Common.Objects;
using System.Linq;

namespace RALSAREL.Business.Transactions.Medula
{
    public class MedulaReceteUyariSelectBySatisIdTransaction : BaseBusinessTransaction
    {
        #region RequestTransactions
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            MedulaReceteUyariSelectBySatisIdRequest request = RequestMessage as MedulaReceteUyariSelectBySatisIdRequest;
            MedulaReceteUyariSelectBySatisIdResponse response = new MedulaReceteUyariSelectBySatisIdResponse();
            try
            {
                var executer = Data.DependencyController.Build.GetCommandExecuter();
                Data.DBExecuter.DBHelpers.ParameterBag parameterBag = new Data.DBExecuter.DBHelpers.ParameterBag();
                // The sale id is the only filter, so all warning codes of that sale come back
                // together.
                parameterBag.AddNewParameter("_satis_id",request.SatisId);
                var resultBag = executer.ExecuteSpReader("fun_satis_uyari_kodu_select_by_satis_id", parameterBag);
                if (resultBag.HasValue)
                {
                    response.UyariList = resultBag.FirstTable.MapMultipleObjectToArray<ralsarel_tbl_medula_recete_uyari>().ToList();
                    response.IsTransactionSuccess = true;
                }
                else
                {
                    // With no rows, UyariList becomes an empty list, so callers can iterate
                    // without a null check.
                    response.UyariList = new System.Collections.Generic.List<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_medula_recete_uyari>();
                    response.IsTransactionSuccess = false;
                }
                // This assignment runs after both branches, so the false set for an empty result
                // is replaced and the flag ends true whenever no exception occurred.
                response.IsTransactionSuccess = true;
            }
            catch 
            {
                // A failure here leaves UyariList unassigned and is not logged.
                response.IsTransactionSuccess = false;
            }
            return response;
        }
        #endregion
    }
}
