/*
 * Sends SiralamaTuru and Limit to the group-ranking procedure and maps its first result table into
 * UrunIdUrunGrupList. The flow matches the expiry-based list step for step. A missing result
 * leaves the list unset with success still true. Any exception, including one from a null or
 * mistyped request, becomes a failed response with the message copied and the error logged.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages.Common.Product;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Reflection;

namespace RALSAREL.Business.Transactions.Commercial.Product
{
    /// <summary>
    /// Ranks product ids by group, using the same order and limit parameters as the expiry-based
    /// list.
    /// </summary>
    public class UrunIdListSelectByUrunGrupTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            UrunIdListSelectByUrunGrupRequest request = requestMessage as UrunIdListSelectByUrunGrupRequest;
            UrunIdListSelectByUrunGrupResponse response = new UrunIdListSelectByUrunGrupResponse();
            ICommandExecuter CommandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var prm = new ParameterBag();
                // Limit is forwarded without a check, so the procedure decides what a zero or
                // negative value means.
                prm.AddNewParameter("_siralama", request.SiralamaTuru);
                prm.AddNewParameter("_limit", request.Limit);

                var selectedDataSet = CommandExecuter.ExecuteSpReader("fun_urun_id_list_by_urun_grup", prm);

                if (selectedDataSet.HasValue)
                {
                    // Maps to UrunGrup rows, the same type the id-list group lookup returns.
                    response.UrunIdUrunGrupList = MappingHelper.MapMultipleObject<UrunGrup>(selectedDataSet.FirstTable);
                }

                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                response.HasErrorMessage = true;
                response.IsTransactionSuccess = false;
                response.ErrorMessageText = ex.Message;
                log.Error("[UrunIdListSelectByUrunGrupTransaction] ürün grubuna göre ürün id listesi getirilirken bir hata oluştu.", ex);
            }
            return response;
        }
        /// <summary>
        /// Each transaction class keeps its own static logger, so this one's entries carry this
        /// class's type.
        /// </summary>
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    }
}
