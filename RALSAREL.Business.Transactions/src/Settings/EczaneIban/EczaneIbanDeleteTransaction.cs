/*
 * Deletes one eczane iban row through fun_eczane_iban_delete, taking the key either from the
 * DeleteItem object or from the request's id. Every step, including reading the request, runs
 * inside the try, and failures fill HasErrorMessage and ErrorMessageText and are written to the
 * class logger.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System.Reflection;
using RALSAREL.Common.Objects.Logs;

namespace RALSAREL.Business.Transactions.Settings.EczaneIban
{
    /// <summary>
    /// Eczane iban siler.
    /// </summary>
    public class EczaneIbanDeleteTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// One static logger per class, named after the declaring type found by reflection when the
        /// type is initialised.
        /// </summary>
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Eczane iban siler.
        /// </summary>
        /// <param name="requestMessage">Silinecek eczane bilgisi.</param>
        /// <returns>Eczane iban silme sonucu.</returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            ObjectDeleteRequest request = requestMessage as ObjectDeleteRequest;
            ObjectDeleteResponse response = new ObjectDeleteResponse();
            string value = string.Empty;
            ICommandExecuter commandExecuter = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                // DeleteItem takes precedence: an item with id 7 sends "7" even if request.id is
                // also set; if DeleteItem is not a ralsarel_tbl_eczane_iban the cast gives null
                // and reading id throws into the catch.
                if (request.DeleteItem != null)
                {
                    value = (request.DeleteItem as ralsarel_tbl_eczane_iban).id.ToString();
                }
                else if(request.id != 0)
                {
                    value = request.id.ToString();
                }

                // An id of 0 counts as absent and leaves value unchanged; the key is always sent
                // as a string, while the select-by-id transaction sends _id as an int.
                ParameterBag Parameters = new ParameterBag();
                Parameters.AddNewParameter("_id", value);
                commandExecuter.ExecuteSpReader("fun_eczane_iban_delete", Parameters);
                response.IsTransactionSuccess = true;

            }
            catch (Exception ex)
            {
                response.HasErrorMessage = true;
                response.IsTransactionSuccess = false;
                response.ErrorMessageText = ex.Message;
                log.Error("[EczaneIbanDeleteTransaction] eczane ibanı silinirken bir hata oluştu.", ex);
            }
            return response;
        }
    }
}
