/*
 * Lists every eczane iban row with a plain SELECT run through ExecuteReaderCommand rather than a
 * stored function, mapping the first table to an array of ralsarel_tbl_eczane_iban; requestMessage
 * is never read.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.Interfaces;
using System.Reflection;
using RALSAREL.Common.Objects.Logs;

namespace RALSAREL.Business.Transactions.Settings.EczaneIban
{
    /// <summary>
    /// Eczane ibanlarını listeler.
    /// </summary>
    public class EczaneIbanSelectAllTransaction : BaseBusinessTransaction
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Eczane ibanlarını listeler.
        /// </summary>
        /// <param name="requestMessage">Liste alınacak parametreler.</param>
        /// <returns>Eczane ibanları listesi.</returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            // The executer is fetched inside the try, so a failure while building it is also
            // caught and logged.
            ObjectSelectAllResponse response = new ObjectSelectAllResponse();
            try
            {
                string query = "SELECT * FROM ralsarel_tbl_eczane_iban;";
                ResultBag result = Data.DependencyController.Build.GetCommandExecuter().ExecuteReaderCommand(query);

                if (result.HasValue)
                {
                    response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_eczane_iban>(result.FirstTable);
                }
                // An empty table is still a success, with SelectedAllItem left at its default.
                response.IsTransactionSuccess = true;

            }
            catch (Exception ex)
            {
                response.HasErrorMessage = true;
                response.IsTransactionSuccess = false;
                response.ErrorMessageText = ex.Message;
                // Log lines from this class carry the tag EczaneIbanListeGetirTransaction, not the
                // class name, which matters when searching logs.
                log.Error("[EczaneIbanListeGetirTransaction] eczane ibanları listelenirken bir hata oluştu.", ex);
            }
            return response;
        }
    }
}
