/*
 * Deletes a batch of ralsarel_tbl_hasta_sms_gonderilen rows in one database call. Each field used
 * by the delete is taken from every item into its own list, and the six lists are passed side by
 * side to fun_hasta_sms_gonderilen_delete_list. Failures are written to the class's static logger
 * and reported as IsTransactionSuccess false.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Business.Transactions.SMS.SMSIzin
{
    public class HastaSMSGonderilenDeleteListTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// There is one logger for all instances, named through reflection after the type that
        /// declares this static initializer.
        /// </summary>
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {

            ObjectInsertRequest CurrentRequest = RequestMessage as ObjectInsertRequest;
            ObjectInsertResponse CurrentResponse = new ObjectInsertResponse();
            // InsertItem must hold a List of ralsarel_tbl_hasta_sms_gonderilen. Any other value
            // gives null here, and the Select calls below then throw inside the try, so the result
            // is a logged failure.
            List<ralsarel_tbl_hasta_sms_gonderilen> InsertHastaGonderilen = CurrentRequest.InsertItem as List<ralsarel_tbl_hasta_sms_gonderilen>;

            // This follows the same executer rule as the other transactions, written with the
            // null-coalescing operator: an executer supplied by the request wins, and otherwise a
            // new one is built.
            var Executer = CurrentRequest.OpenCommandExecuter ?? RALSAREL.Data.DependencyController.Build.GetCommandExecuter(IsCommand: true);

            try
            {
              

                ParameterBag DataParameters = new ParameterBag();

                // The lists are parallel: position i in every list comes from the same item. For
                // two items with hasta_id 5 and 9, _hasta_id_list is [5, 9], and each other list
                // also has two entries in that order. Unlike the insert list, sms_text and the
                // user id are not sent.
                DataParameters.AddNewParameter("_hasta_id_list", InsertHastaGonderilen.Select(x => x.hasta_id).ToList());
                DataParameters.AddNewParameter("_sms_turu_list", InsertHastaGonderilen.Select(x => x.sms_turu).ToList());
                DataParameters.AddNewParameter("_islem_no_list", InsertHastaGonderilen.Select(x => x.islem_no).ToList());
                DataParameters.AddNewParameter("_tel_list", InsertHastaGonderilen.Select(x => x.tel).ToList());
                DataParameters.AddNewParameter("_rapor_no_list", InsertHastaGonderilen.Select(x => x.rapor_no).ToList());
                DataParameters.AddNewParameter("_islem_turu_list", InsertHastaGonderilen.Select(x => x.islem_turu).ToList());

                var result = Executer.ExecuteSpReader(RALSAREL.Common.Constants.SPNames.fun_hasta_sms_gonderilen_delete_list, DataParameters);

                CurrentResponse.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                log.Error("[HastaSMSGonderilenDeleteListTransaction] İlacı biten hastaların arandı olarak işaretlenmesi silinirken bir hata oluştu.", ex);
                CurrentResponse.IsTransactionSuccess = false;
            }

            return CurrentResponse;
        }
    }
}
