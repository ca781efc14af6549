/*
 * Loads the past-sales summary for one patient, keyed by hasta_id, through
 * fun_hasta_gecmis_satislar_ozet_select_by_hasta. The summary is mapped from the first row of the
 * first table into HastaGecmisSatislarOzet.
 */
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.BusinessMessages.MedulaObjects;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Common.Helpers;

namespace RALSAREL.Business.Transactions.Medula
{
    public class HastaBilgiSelectTransaction : BaseBusinessTransaction
    {
        #region Constants
        private const string CS_PARAMETER_HASTA_ID = "_hasta_id";
        #endregion

        #region RequestTransactions
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            HastaBilgiRequest request = RequestMessage as HastaBilgiRequest;
            HastaBilgiResponse response = new HastaBilgiResponse();
            ralsarel_view_hasta_gecmis_satislar_ozet hastaBilgi = new ralsarel_view_hasta_gecmis_satislar_ozet();

            // The request may carry an already-open command executer, which is reused so the query
            // can run on that caller's executer; otherwise a new one is built.
            var executer = request.OpenCommandExecuter == null ? Data.DependencyController.Build.GetCommandExecuter() : request.OpenCommandExecuter;
            try
            {
                ParameterBag parameterBag = new ParameterBag();
                parameterBag.AddNewParameter(CS_PARAMETER_HASTA_ID, request.hasta_id);

                var resultBag = executer.ExecuteSpReader("fun_hasta_gecmis_satislar_ozet_select_by_hasta", parameterBag);
                // Only the first row is mapped; if the function returns no rows, indexing Rows[0]
                // throws, and the catch block reports failure.
                response.HastaGecmisSatislarOzet = resultBag.FirstTable.Rows[0].MapSingleObject<ralsarel_view_hasta_gecmis_satislar_ozet>();

                response.IsTransactionSuccess = true;
            }
            catch
            {
                // Exceptions are swallowed, so callers see only IsTransactionSuccess being false,
                // with no summary and no logged cause.
                response.IsTransactionSuccess = false;
            }
            return response;
        }
        #endregion

    }
}
