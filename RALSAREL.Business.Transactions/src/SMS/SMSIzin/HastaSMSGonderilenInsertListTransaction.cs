/*
 * Inserts a batch of ralsarel_tbl_hasta_sms_gonderilen rows in one database call. Each item's
 * fields are split into eight parallel lists, one per column, and passed to
 * fun_hasta_sms_gonderilen_insert_list. The user id comes from the request header, not from the
 * items. The outcome is reported only through IsTransactionSuccess.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Business.Transactions.SMS.SMSIzin
{
    public class HastaSMSGonderilenInsertListTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            ObjectInsertRequest CurrentRequest = RequestMessage as ObjectInsertRequest;
            ObjectInsertResponse CurrentResponse = new ObjectInsertResponse();

            // InsertItem must be a List of ralsarel_tbl_hasta_sms_gonderilen. Otherwise this is
            // null, and the first Select inside the try throws into the catch.
            List<ralsarel_tbl_hasta_sms_gonderilen> InsertHastaGonderilen = CurrentRequest.InsertItem as List<ralsarel_tbl_hasta_sms_gonderilen>;

            var Executer = CurrentRequest.OpenCommandExecuter == null ? RALSAREL.Data.DependencyController.Build.GetCommandExecuter(IsCommand: true) : CurrentRequest.OpenCommandExecuter;

            try
            {
                ParameterBag DataParameters = new ParameterBag();
                // Index i in each list belongs to the same item, so all eight lists keep the item
                // order and have equal length.
                DataParameters.AddNewParameter("_hasta_id_list", InsertHastaGonderilen.Select(x => x.hasta_id).ToList());
                DataParameters.AddNewParameter("_sms_turu_list", InsertHastaGonderilen.Select(x => x.sms_turu).ToList());
                DataParameters.AddNewParameter("_islem_no_list", InsertHastaGonderilen.Select(x => x.islem_no).ToList());
                DataParameters.AddNewParameter("_tel_list", InsertHastaGonderilen.Select(x => x.tel).ToList());
                DataParameters.AddNewParameter("_sms_text_list", InsertHastaGonderilen.Select(x => x.sms_text).ToList());
                DataParameters.AddNewParameter("_rapor_no_list", InsertHastaGonderilen.Select(x => x.rapor_no).ToList());
                DataParameters.AddNewParameter("_islem_turu_list", InsertHastaGonderilen.Select(x => x.islem_turu).ToList());
                // The lambda ignores its item and repeats the header's UserId once per item, so
                // this list is as long as the others. With three items and UserId 12 it becomes
                // [12, 12, 12].
                DataParameters.AddNewParameter("_isaretleyen_user_id_list", InsertHastaGonderilen.Select(x => CurrentRequest.Header.User.UserId ).ToList());
                var result = Executer.ExecuteSpReader(RALSAREL.Common.Constants.SPNames.fun_hasta_sms_gonderilen_insert_list, DataParameters);

                CurrentResponse.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                // Unlike the delete list transaction, nothing is logged here; the exception is
                // dropped and only the flag signals the failure.
                CurrentResponse.IsTransactionSuccess = false;
            }

            return CurrentResponse;
        }
    }
}
