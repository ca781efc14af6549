/*
 * Marks externally printed sales as not printed. It passes the sale invoice ids from a
 * YazarKasaFisBasimCikarmaObjectsRequest to a database function. The function's result is not read
 * and FisList is never filled. The response only signals success or failure; failures are logged.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Raporlar;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using System;
using System.Reflection;

namespace RALSAREL.Business.Transactions.Reports.Satis
{
    public class HariciFisBasilmadiOlarakIsaretle : BaseBusinessTransaction
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var message = requestMessage as YazarKasaFisBasimCikarmaObjectsRequest;

            #region Define variables
            YazarKasaFisBasimObjectsSelectRespose response = new YazarKasaFisBasimObjectsSelectRespose();           

            #endregion
            #region DB
            // Obtained outside the try, so a failure here reaches the caller unlogged.
            var DBExecutor = Build.GetCommandExecuter();
            try
            {
                var paramBag = new ParameterBag();

                // The value is bound under a list-named parameter; whatever satis_fatura_id holds
                // is passed as is.
                paramBag.AddNewParameter("satis_fatura_id_list", message.satis_fatura_id, false);
                var result = DBExecutor.ExecuteSpReader("fun_harici_fis_basilmadi_isaretle", paramBag);
                // Success means only that the function ran without throwing; no row count or
                // result is checked.
                response.IsTransactionSuccess = true;
             }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
                // Any exception from the bag, the call or a null message (another request type)
                // ends here.
                log.Error($"[HariciFisBasilmadiOlarakIsaretle] harici fiş basılan satışlar, fiş basılmadı olarak işaretlenirken bir hata ile karşılaşıldı.", ex);
            }
            #endregion
            return response;
        }

    }
}
