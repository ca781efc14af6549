/*
 * Fetches the checklist job history for one user, date range and task type by calling
 * fun_appointment_checklist_select. The first result table is mapped into a list of
 * ralsarel_view_appointment_kullanici_job_history rows. The parameters are built before the try
 * block, so only the database call and the mapping are guarded.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Exceptions;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages;
using RALSAREL.Common.Objects.BusinessMessages.GorevListesi;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Helpers;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Linq;

namespace RALSAREL.Business.Transactions.GorevListesi
{
    public class GorevListesiSelectTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest requestMessage = null)
        {
            GorevListesiObjectSelectRequest request = requestMessage as GorevListesiObjectSelectRequest;
            GorevListesiObjectSelectResponse response = new GorevListesiObjectSelectResponse();

            RALSAREL.Data.DBExecuter.Interfaces.ICommandExecuter cmdExecuter = Data.DependencyController.Build.GetCommandExecuter(true);
            ParameterBag parameters = new ParameterBag();

            // A null request throws here, outside the try, so the exception reaches the caller
            // instead of setting the flag.
            parameters.AddNewParameter("_kullanici_id", request.kullanici_id);
            parameters.AddNewParameter("_start_date", request.start_date);
            parameters.AddNewParameter("_end_date", request.end_date);
            parameters.AddNewParameter("_gorev_tipi", request.gorev_tipi);

            try
            {
                var data = cmdExecuter.ExecuteSpReader("fun_appointment_checklist_select", parameters);
                // The list is reset to null first, so callers get null, not an empty list, when no
                // rows come back.
                response.selectedList = null;
                if (data.HasValue)
                {
                    // MapMultipleObjectToArray turns each row of the first table into one view
                    // object, and ToList converts that array into the list type the response
                    // holds.
                    response.selectedList = MappingHelper.MapMultipleObjectToArray<ralsarel_view_appointment_kullanici_job_history>(data.FirstTable).ToList();
                }

                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
