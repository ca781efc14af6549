/*
 * Marks a batch of appointment jobs as done or not done in one database call. Two lists are built
 * from the request's job entries, one of history ids and one of 0/1 flags, and both are passed to
 * fun_takvim_appointment_jobs_update_list. The rows the function returns are mapped back into
 * ralsarel_tbl_takvim_appointment_jobs objects for the response.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Exceptions;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages;
using RALSAREL.Common.Objects.BusinessMessages.GorevListesi;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace RALSAREL.Business.Transactions.GorevListesi
{
    public class TakvimJobsHistoryUpdateTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest requestMessage = null)
        {
            TakvimJobHistoryUpdateRequest request = requestMessage as TakvimJobHistoryUpdateRequest;
            TakvimJobsHistoryUpdateResponse response = new TakvimJobsHistoryUpdateResponse();

            List<ralsarel_tbl_takvim_appointment_jobs> updatedItems = request.JobsHistory;


            RALSAREL.Data.DBExecuter.Interfaces.ICommandExecuter cmdExecuter = request.OpenCommandExecuter ?? Data.DependencyController.Build.GetCommandExecuter(true);

            List<int> yapiljobs = new List<int>();

            // Each yapildi_mi equal to false becomes 0 and any other value becomes 1; for example,
            // entries [true, false, true] give [1, 0, 1]. This runs before the try, so a null
            // JobsHistory throws to the caller.
            yapiljobs.AddRange(updatedItems.Select(x => { if (x.yapildi_mi == false) { return 0; } else { return 1; } }).ToList());
            try
            {
                ParameterBag parameters = new ParameterBag();
                // The ids are taken in the same order as the flags, so position i in both lists
                // refers to the same job entry.
                parameters.AddNewParameter("_job_history_list_id", updatedItems.Select(x => x.jobs_history_id).ToList());
                parameters.AddNewParameter("_yapildi_mi", yapiljobs);

                ResultBag result = cmdExecuter.ExecuteSpReader("fun_takvim_appointment_jobs_update_list", parameters);

                if (result.HasValue)
                {
                    // The response list holds whatever the function returns, not the items that
                    // were sent in.
                    response.JobsHistory = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_takvim_appointment_jobs>(result.FirstTable).ToList();
                }

                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                // The exception is logged first, and only then is the flag set to false.
                SystemHelpers.SaveExceptionLog(ex);
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
