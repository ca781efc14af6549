/*
 * Loads the job entries returned by the parameterless database function fun_jobs_bugun_selectall.
 * The first result table is mapped into ralsarel_view_appointment_kullanici_job_history objects.
 * The request argument is never read, so any request or null may be passed.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.GorevListesi
{
    public class JobsBugunSelectAllTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest requestMessage = null)
        {
            RALSAREL.Common.BusinessMessages.CommonMessages.ObjectSelectAllResponse response = new RALSAREL.Common.BusinessMessages.CommonMessages.ObjectSelectAllResponse();

            RALSAREL.Data.DBExecuter.Interfaces.ICommandExecuter cmdExecuter = Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                // No parameters are sent, so the rows returned depend only on the database side.
                ResultBag data = cmdExecuter.ExecuteSpReader("fun_jobs_bugun_selectall");
                if (data.HasValue)
                {
                    // The mapped array is stored as it is. When no rows come back, SelectedAllItem
                    // keeps its default and the call still counts as successful.
                    response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_view_appointment_kullanici_job_history>(data.FirstTable);
                }

                response.IsTransactionSuccess = true;

            }
            catch (System.Exception)
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
