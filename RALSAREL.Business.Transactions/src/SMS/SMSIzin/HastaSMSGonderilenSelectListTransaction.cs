/*
 * Fetches ralsarel_tbl_hasta_sms_gonderilen rows for the ids in HastaIdList and one SmsTuru value
 * through fun_hasta_sms_gonderilen_select_by_hasta_id_list. The rows come back as a list on
 * SmsGonderilenHastaResponse, and any exception becomes IsTransactionSuccess false.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages.SMSIzin;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Linq;
using RALSAREL.Common.Objects.BusinessMessages.Sms;

namespace RALSAREL.Business.Transactions.SMS.SMSIzin
{
    public class HastaSMSGonderilenSelectListTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {

            SmsGonderilenHastaRequest CurrentRequest = RequestMessage as SmsGonderilenHastaRequest;
            SmsGonderilenHastaResponse CurrentResponse = new SmsGonderilenHastaResponse();

            var Executer = CurrentRequest.OpenCommandExecuter == null ? RALSAREL.Data.DependencyController.Build.GetCommandExecuter(IsCommand: true) : CurrentRequest.OpenCommandExecuter;

            try
            {
                ParameterBag DataParameters = new ParameterBag();

                // HastaIdList is passed whole as one list parameter, and SmsTuru goes alongside it
                // as a single value.
                DataParameters.AddNewParameter("_hasta_id_list", CurrentRequest.HastaIdList);
                DataParameters.AddNewParameter("_sms_turu", CurrentRequest.SmsTuru);

                var result = Executer.ExecuteSpReader(RALSAREL.Common.Constants.SPNames.fun_hasta_sms_gonderilen_select_by_hasta_id_list, DataParameters);

                // Success is set before mapping. If mapping the table throws, the catch sets it
                // back to false, so a true flag means both the call and the mapping completed.
                CurrentResponse.IsTransactionSuccess = true;

                if (result.HasValue)
                {
                    // The rows are mapped into an array and then copied into a list; when no data
                    // comes back, HastaGonderilenBilgi stays unset.
                    CurrentResponse.HastaGonderilenBilgi = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_hasta_sms_gonderilen>(result.FirstTable).ToList();
                }
            }
            catch (Exception)
            {
                CurrentResponse.IsTransactionSuccess = false;
            }

            return CurrentResponse;
        }
    }
}
