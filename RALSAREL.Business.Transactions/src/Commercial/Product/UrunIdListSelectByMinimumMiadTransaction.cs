/*
 * Passes the request's SiralamaTuru and Limit to the minimum-expiry procedure, maps its first
 * result table to UrunYakinMiad rows and returns them in UrunIdYakinMiadList. A failure sets
 * HasErrorMessage, clears IsTransactionSuccess, copies the exception message and logs the error.
 * This includes a null or mistyped request, which throws on SiralamaTuru inside the try.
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
    /// Ranks product ids by nearest expiry date. SiralamaTuru and Limit are passed through
    /// unchanged as the order and row cap.
    /// </summary>
    public class UrunIdListSelectByMinimumMiadTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var request = requestMessage as UrunIdListSelectByMinimumMiadRequest;
            UrunIdListSelectByMinimumMiadResponse response = new UrunIdListSelectByMinimumMiadResponse();
            ICommandExecuter CommandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var prm = new ParameterBag();
                // No range check is made here, so whatever values the request holds, including a
                // zero or negative Limit, reach the procedure as they are.
                prm.AddNewParameter("_siralama", request.SiralamaTuru);
                prm.AddNewParameter("_limit", request.Limit);

                var selectedDataSet = CommandExecuter.ExecuteSpReader("fun_urun_id_list_by_min_miad", prm);

                // With no value returned, UrunIdYakinMiadList stays unset but success is still
                // true.
                if (selectedDataSet.HasValue)
                {
                    response.UrunIdYakinMiadList = MappingHelper.MapMultipleObject<RALSAREL.Common.BusinessMessages.Common.Product.UrunYakinMiad>(selectedDataSet.FirstTable);
                }

                // Success is set after the mapping, so an exception thrown while mapping is caught
                // and reported as a failure.
                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                response.HasErrorMessage = true;
                response.IsTransactionSuccess = false;
                response.ErrorMessageText = ex.Message;
                log.Error("[UrunIdListSelectByMinimumMiadTransaction] minimum miad'a göre ürün id listesi getirilirken bir hata oluştu.", ex);
            }

            return response;
        }
        /// <summary>
        /// The logger is static and resolved once from the declaring type of its initializer, so
        /// entries are tagged with this class.
        /// </summary>
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    }
}
