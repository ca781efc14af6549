/*
 * Fetches the summary view of one prescription. The request's ReceteNo is bound as the only
 * parameter of fun_medula_recete_ozet_selectby_recete_no, and the first row of the first result
 * table is mapped onto ReceteOzet. Any exception, including the one thrown when the request is
 * null or of another type, ends in a failed response instead of propagating.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.Medula
{
    /// <summary>
    /// Returns the summary view for a single prescription number.
    /// </summary>
    public class MedulaReceteOzetSelectTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Parameters are bound by name, so this value must match the stored function's argument
        /// name exactly.
        /// </summary>
        const string CS_PARAMETER_RECETE_NO = "_recete_no";
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as MedulaReceteOzetSelectRequest;
            var response = new MedulaReceteOzetSelectResponse();

            try
            {
                var executer = Data.DependencyController.Build.GetCommandExecuter();
                var paramBag = new ParameterBag();

                paramBag.AddNewParameter(CS_PARAMETER_RECETE_NO, request.ReceteNo);

                var result = executer.ExecuteSpReader("fun_medula_recete_ozet_selectby_recete_no", paramBag);

                if (result.HasValue)
                {
                    // Only the first row is mapped. If the query returns nothing, ReceteOzet stays
                    // unset and success is still true.
                    response.ReceteOzet = MappingHelper.MapSingleObject<ralsarel_view_medula_recete_ozet>(result.FirstTable.Rows[0]);
                }

                // This is reached only when execution and mapping did not throw, so true means the
                // lookup ran, not that a summary was found.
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
