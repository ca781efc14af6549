/*
 * Updates one ralsarel_tbl_eczane_iban row by building parameters from the entity and calling a
 * single database update function, then echoes the same object back as UpdatedItem. A failure is
 * reported through the response with the exception message rather than thrown, and it is also
 * logged.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Common.StaticData;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using System;
using System.Reflection;

namespace RALSAREL.Business.Transactions.Settings.EczaneIban
{
    public class EczaneIbanUpdateTransaction : BaseBusinessTransaction
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            ObjectUpdateRequest request = requestMessage as ObjectUpdateRequest;
            ObjectUpdateResponse response = new ObjectUpdateResponse();

            ralsarel_tbl_eczane_iban eczaneIban = request.UpdateItem as ralsarel_tbl_eczane_iban;
            var executer = Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                // Parameters are built from the entity's own fields, so the procedure's parameter
                // names must match the properties of ralsarel_tbl_eczane_iban.
                ParameterBag updateParameters = ParameterHelper.UpdateParametersBuilder.Build<ralsarel_tbl_eczane_iban>(eczaneIban);

                //update procedure will be called here
                executer.ExecuteSpReader("fun_eczane_iban_update", updateParameters);
                // The returned item is the caller's own object, not a re-read row, so any values
                // the function changes in the database are not reflected in it.
                response.UpdatedItem = eczaneIban;
                response.IsTransactionSuccess = true;
            }
            catch (Exception e)
            {
                response.HasErrorMessage = true;
                response.IsTransactionSuccess = false;
                // All three fields are set, so callers can show e.Message without reading the log.
                response.ErrorMessageText = e.Message;
                log.Error($"[EczaneIbanUpdateTransaction] eczane ibanı güncellenirken bir hata oluştu.", e);
            }

            return response;
        }
    }
}
