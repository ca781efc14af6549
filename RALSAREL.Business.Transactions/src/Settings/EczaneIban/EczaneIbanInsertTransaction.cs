/*
 * Saves one eczane iban: InsertParametersBuilder turns the ralsarel_tbl_eczane_iban item into
 * parameters, fun_eczane_iban_insert runs with them, and the first cell of the first returned row
 * is written back as the item's id. Failures set HasErrorMessage and ErrorMessageText from the
 * exception and are logged.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System.Reflection;
using RALSAREL.Common.Objects.Logs;

namespace RALSAREL.Business.Transactions.Settings.EczaneIban
{
    /// <summary>
    /// Eczane iban kaydeder.
    /// </summary>
    public class EczaneIbanInsertTransaction : BaseBusinessTransaction
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Eczane iban kaydeder.
        /// </summary>
        /// <param name="requestMessage">Kaydedilecek eczane ibanı.</param>
        /// <returns>Eczane iban kaydetme sonucu.</returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {

            ObjectInsertRequest request = requestMessage as ObjectInsertRequest;
            ObjectInsertResponse response = new ObjectInsertResponse();

            // The request is read before the try block, so a request that is not an
            // ObjectInsertRequest throws out of the method instead of being logged.
            ralsarel_tbl_eczane_iban item = request.InsertItem as ralsarel_tbl_eczane_iban;

            ICommandExecuter commandExecuter = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                ParameterBag insertParams = ParameterHelper.InsertParametersBuilder.Build(item);

                ResultBag insertResult = commandExecuter.ExecuteSpReader("fun_eczane_iban_insert", insertParams);
                // InsertedItem is the caller's object itself, so the new id also appears on it; a
                // returned cell of 15 becomes id 15.
                response.InsertedItem = item;
                if (insertResult.HasValue)
                {
                    (response.InsertedItem as ralsarel_tbl_eczane_iban).id = Convert.ToInt32(insertResult.FirstTable.Rows[0][0]);
                }
                // Outside the HasValue check: a call that returns no row still succeeds with the
                // item's id left as it was, unlike the menu match inserts.
                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                response.HasErrorMessage = true;
                response.IsTransactionSuccess = false;
                response.ErrorMessageText = ex.Message;
                log.Error("[EczaneIbanInsertTransaction] eczane ibanı kaydedilirken bir hata oluştu.", ex);
            }

            return response;
        }
    }
}
