/*
 * Fetches one eczane iban by id: the request's id goes to fun_eczane_iban_selectby_id as _id and
 * the first returned row is mapped to a ralsarel_tbl_eczane_iban. Errors fill HasErrorMessage and
 * ErrorMessageText and are logged.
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
    /// Id'ye göre eczane ibanı getirir.
    /// </summary>
    public class EczaneIbanSelectByIdTransaction : BaseBusinessTransaction
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Id'ye göre eczane ibanı getirir.
        /// </summary>
        /// <param name="requestMessage">Eczane id bilgisi.</param>
        /// <returns>Eczane id bilgisine karşılık eczane ibanı dönderir.</returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {

            // Cast with as, so a request of another type becomes null and the read of request.id
            // inside the try throws into the catch.
            ObjectSelectByIdRequest request = requestMessage as ObjectSelectByIdRequest;
            ObjectSelectByIdResponse response = new ObjectSelectByIdResponse();
            ICommandExecuter commandExecuter = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                ParameterBag parameters = new ParameterBag();
                // Passed as an int, while the delete transaction sends its key as a string.
                parameters.AddNewParameter("_id", request.id);
                ResultBag result = commandExecuter.ExecuteSpReader("fun_eczane_iban_selectby_id", parameters);
                if (result.HasValue)
                {
                    // Only the first row is used; any further rows are ignored.
                    response.SelectedByIdItem = MappingHelper.MapSingleObject<ralsarel_tbl_eczane_iban>(result.FirstTable.Rows[0]);
                }

                // Outside the HasValue check: an unknown id is a success with SelectedByIdItem
                // left at its default, so callers must check the item and not just the flag.
                response.IsTransactionSuccess = true;

            }
            catch (Exception ex)
            {
                response.HasErrorMessage = true;
                response.IsTransactionSuccess = false;
                response.ErrorMessageText = ex.Message;
                log.Error("[EczaneIbanSelectByIdTransaction] id'ye göre eczane ibanı getirilirken bir hata oluştu.", ex);
            }
            return response;
        }
    }
}
