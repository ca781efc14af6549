/*
 * Sends the whole IdList as one list parameter to the group-by-product-ids procedure and maps the
 * first result table to UrunGrup objects. A null or mistyped request throws on IdList inside the
 * try. It therefore comes back as a failed response with the exception message and a log entry,
 * rather than escaping to the caller.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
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
    /// Returns the groups of every product id in IdList in a single call.
    /// </summary>
    public class UrunGrupSelectByUrunIdListTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            ObjectSelectByIdListRequest selectByIdListRequest = requestMessage as ObjectSelectByIdListRequest;
            ObjectSelectByIdListResponse objectSelectByIdListResponse = new ObjectSelectByIdListResponse();
            ICommandExecuter CommandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                ParameterBag prm = new ParameterBag();
                prm.AddNewParameter("_urun_id_list", selectByIdListRequest.IdList);

                var ubsSelectAllResponse = CommandExecuter.ExecuteSpReader("fun_urun_grup_list_by_urun_id_list", prm);

                if (ubsSelectAllResponse.HasValue)
                {
                    // MapMultipleObject is used here rather than the ToArray variant used by the
                    // select-all transactions, so SelectedByIdListItem holds whatever collection
                    // that helper returns.
                    objectSelectByIdListResponse.SelectedByIdListItem = MappingHelper.MapMultipleObject<UrunGrup>(ubsSelectAllResponse.FirstTable);
                }

                objectSelectByIdListResponse.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                // On failure all three error fields are set and the exception is logged through
                // the class logger. An empty result is not an error and never reaches this path.
                objectSelectByIdListResponse.HasErrorMessage = true;
                objectSelectByIdListResponse.IsTransactionSuccess = false;
                objectSelectByIdListResponse.ErrorMessageText = ex.Message;
                log.Error("[UrunGrupSelectByUrunIdListTransaction] ürün id listesine göre ürün grupları getirilirken bir hata oluştu.", ex);
            }

            return objectSelectByIdListResponse;
        }
        /// <summary>
        /// The static logger is keyed by the declaring type, so entries are tagged with this class.
        /// </summary>
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    }
}
