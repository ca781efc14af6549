/*
 * Fetches rows for one patient from fun_hasta_eski_ilac_selectbydate, passing the patient id and
 * today's date, and maps them to ralsarel_view_dozaj_takip in an ObjectSelectAllResponse. The
 * response is flagged successful only when the procedure returns a value.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DependencyController;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.Commercial.Current.Patient.OldDrugs
{
    /// <summary>
    /// Transaction Class for hasta_kullandigi_ilac  select by id operation
    /// </summary>
    public class HastaKullandigiIlacSelectTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Method that returns result and executes the business transaction
        /// </summary>
        /// <param name="RequestMessage">Request message instance</param>
        /// <returns>Response message</returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByIdRequest tRequestMessage = RequestMessage as ObjectSelectByIdRequest;
            // The response type is a select-all list even though the request is a by-id request,
            // since the procedure can return many rows for one patient.
            ObjectSelectAllResponse tResponseMessage = new ObjectSelectAllResponse();

            var tCommandExecuter = Build.GetCommandExecuter();
            try
            {
                ParameterBag tSpParameters = new ParameterBag();
                // The id is passed in its own type here, unlike the string values used by the
                // other select transactions.
                tSpParameters.AddNewParameter("_hasta_id", tRequestMessage.id, false);
                // DateTime.Now.Date is the local date with the time set to midnight, so every call
                // on the same day sends the same value.
                tSpParameters.AddNewParameter("_verilebilecegi_tarih", DateTime.Now.Date, false);

                //Execute sp
                var tQuery = tCommandExecuter.ExecuteSpReader("fun_hasta_eski_ilac_selectbydate", tSpParameters);

                // IsTransactionSuccess is set only when the procedure returns a value. With no
                // value, SelectedAllItem and the success flag keep whatever the new response
                // started with.
                if (tQuery.HasValue)
                {
                    tResponseMessage.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_view_dozaj_takip>(tQuery.FirstTable);
                    tResponseMessage.IsTransactionSuccess = true;
                }
            }
            catch
            {
                tResponseMessage.IsTransactionSuccess = false;
            }

            return tResponseMessage;
        }
    }
}
