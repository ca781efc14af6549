/*
 * Looks up the report notes for a single prescription number. The request's ReceteNo is passed as
 * _recete_no to a stored function. Every row of the first result table is mapped to MdlRaporNotu
 * and returned as a list. Any exception turns into a failed response and is not logged.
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
    /// Returns the report notes tied to one prescription number.
    /// </summary>
    public class MedulaRaporNotSelectByReceteNoTransaction : BaseBusinessTransaction
    {
        #region RequestTransactions
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            // The as-cast gives null for a request of any other type. The ReceteNo read below then
            // throws inside the try, so the caller gets a failed response rather than an
            // exception.
            MedulaSelectByReceteNoRequest request = requestMessage as MedulaSelectByReceteNoRequest;

            MedulaRaporNotSelectByReceteNoResponse response = new MedulaRaporNotSelectByReceteNoResponse();
            try
            {
                var executer = Data.DependencyController.Build.GetCommandExecuter();
                ParameterBag parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_recete_no", request.ReceteNo);

                var resultBag = executer.ExecuteSpReader("fun_medula_rapor_notu_select_by_receteno", parameterBag);
                // With no rows, RaporNotList stays unset and success is still true. Callers must
                // treat null as empty.
                if (resultBag.HasValue)
                {
                    // All rows are mapped, not just the first, so a prescription with several
                    // notes returns all of them.
                    response.RaporNotList = resultBag.FirstTable.MapMultipleObjectToArray<MdlRaporNotu>().ToList();
                }
                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                // The exception is dropped without logging, so IsTransactionSuccess is the only
                // sign that the call failed.
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
#endregion
