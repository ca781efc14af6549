/*
 * Returns the warning codes recorded for one prescription number. ReceteNo is passed as _recete_no
 * to a stored function. Every row of the first result table is mapped to UyariKoduObjects and
 * returned as a list. This uses the same request type and the same call pattern as the report-note
 * lookup by prescription number. Any exception turns into a failed response and is not logged.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Linq;

namespace RALSAREL.Business.Transactions.Medula
{
    /// <summary>
    /// Returns the warning codes recorded for one prescription number.
    /// </summary>
    public class MedulaUyariKoduSelectByReceteNoTransaction : BaseBusinessTransaction
    {
        #region RequestTransactions
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            // A request of another type becomes null here. Reading ReceteNo then throws inside the
            // try, which turns the mismatch into a failed response.
            MedulaSelectByReceteNoRequest request = requestMessage as MedulaSelectByReceteNoRequest;

            MedulaUyariKoduSelectByReceteNoResponse response = new MedulaUyariKoduSelectByReceteNoResponse();
            try
            {
                var executer = Data.DependencyController.Build.GetCommandExecuter();
                ParameterBag parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_recete_no", request.ReceteNo);

                var resultBag = executer.ExecuteSpReader("fun_medula_uyari_kodu_select_by_receteno", parameterBag);
                // If nothing is found, UyariKoduList is left unset but the call is still reported
                // as successful.
                if (resultBag.HasValue)
                {
                    // Every returned row becomes one list entry.
                    response.UyariKoduList = resultBag.FirstTable.MapMultipleObjectToArray<RALSAREL.Common.BusinessMessages.UyariKoduObjects>().ToList();
                }
                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                // Nothing is logged, so a failure shows up only through IsTransactionSuccess.
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
#endregion
