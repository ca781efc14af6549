/*
 * Reads every company row through the parameterless database function fun_firmalar_select. It
 * returns them as an array on an ObjectSelectAllResponse. IsTransactionSuccess reports whether the
 * read threw.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.StaticData;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Commercial.Current
{
    /// <summary>
    /// Kayıtlı firmaları getiren transaction.
    /// </summary>
    public class FirmaSelectAllTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Firmaları getirir.
        /// </summary>
        /// <param name="RequestMessage"></param>
        /// <returns></returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // Returns all registered companies, mapped to RalsarelFirma.
            var response = new ObjectSelectAllResponse();
            var cmdExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                // The function takes no arguments, so an empty bag is passed.
                var pBag = new ParameterBag();
                var rBag = cmdExecuter.ExecuteSpReader("fun_firmalar_select", pBag);
                // When no rows come back, SelectedAllItem stays unset, yet the call still counts
                // as a success.
                if (rBag.HasValue)
                    response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<RalsarelFirma>(rBag.FirstTable);

                response.IsTransactionSuccess = true;
            }
            catch
            {
                // The exception is swallowed without logging, so callers see only
                // IsTransactionSuccess false.
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
