/*
 * Queries the sent-text records for a date range. The request is cast to
 * SmsHastaSelectByDateRequest, its two dates go to a stored function as named parameters, and the
 * first result table is mapped into a list of ralsarel_tbl_hasta_sms_gonderilen rows on the
 * response. Failures are caught and reported only through IsTransactionSuccess.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;
using System;
using System.Linq;
using RALSAREL.Common.Objects.BusinessMessages.Sms;
using BaseBusinessResponse = RALSAREL.Common.BusinessMessages.BaseBusinessResponse;
namespace RALSAREL.Business.Transactions.SMS.HastaSmsBilgi
{
    /// <summary>
    /// Lists messages sent between the request's start and end dates, with the bounds passed as
    /// given.
    /// </summary>
    public class HastaSmsBilgiSelectByDateTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest requestMessage = null)
        {

            // The cast gives null for any other request type or a null argument, so the property
            // reads inside the try throw, and the catch turns that into a failed response.
            var SmsHastaSelectByDate = requestMessage as SmsHastaSelectByDateRequest;
            var response = new SmsHastaSelectByDateResponse();
            // The executer is built before the try, so a failure while building it is not caught
            // here and reaches the caller.
            ICommandExecuter executer = Build.GetCommandExecuter(true);
            try
            {
                ParameterBag parameters = new ParameterBag();
                parameters.AddNewParameter("_baslangic", SmsHastaSelectByDate.BaslangicTarihi);
                parameters.AddNewParameter("_bitis", SmsHastaSelectByDate.BitisTarihi);
                var result = executer.ExecuteSpReader("fun_hasta_sms_gonderilen_select_by_date", parameters);
                // Success is set before the result is mapped, so an empty period counts as success
                // with SmsHasta left unset.
                response.IsTransactionSuccess = true;
                if (result.HasValue)
                {
                    // Only the first table of the result is mapped; any further tables are
                    // ignored.
                    response.SmsHasta = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_hasta_sms_gonderilen>(result.FirstTable).ToList();
                }
            }
            catch (Exception)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
