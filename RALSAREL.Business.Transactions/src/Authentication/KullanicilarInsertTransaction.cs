/*
 * Inserts a user record through the database insert function and writes the new id back onto the
 * request item. On success it builds one audit entry in TransactionLogs. ExecuteTransaction builds
 * the parameters, calls the function and reads the first cell of the first row as the id. It then
 * sets logItem and calls GenerateLogObjectUser, which needs that field set first. Exceptions are
 * reported only as IsTransactionSuccess = false.
 */
using RALSAREL.Common.Constants.Enums;
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.Authentication
{
    public class KullanicilarInsertTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Set only after a successful insert, and read by GenerateLogObjectUser to build the audit
        /// entry.
        /// </summary>
        private ralsarel_tbl_kullanicilar logItem;
        
        #region Properties

        public override AuthenticationFunctionType FunctionType
        {
            get { return AuthenticationFunctionType.KULLANICI_YETKILENDIRME; }
        }

        public override AuthenticationOperationType OperationType
        {
            get { return AuthenticationOperationType.INSERT; }
        }

        #endregion

        #region Methods

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectInsertRequest CurrentRequest = RequestMessage as ObjectInsertRequest;
            ObjectInsertResponse businessResponse = new ObjectInsertResponse();
            // The cast happens before the try, so a null or mismatched request throws out of the
            // method instead of failing in the response.
            ralsarel_tbl_kullanicilar CurrentItem = CurrentRequest.InsertItem as ralsarel_tbl_kullanicilar;
            var executer = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                // The parameters are built from CurrentItem by the shared insert builder rather
                // than named by hand.
                var parameterBag = ParameterHelper.InsertParametersBuilder.Build(CurrentItem);
                // The first cell of the first row in the first table is taken as the new id below.
                // Because Convert.ToInt16 is used, an id above 32767 throws OverflowException and
                // the catch turns it into a failed response.
                var result = executer.ExecuteSpReader("fun_kullanicilar_insert", parameterBag);
                
                // InsertedItem is the same object as the request item, so the id assignment below
                // changes the caller's item too.
                businessResponse.InsertedItem = CurrentItem;

                // Success and the audit entry happen only when the insert returns a value; with no
                // rows the insert reports failure and writes no log.
                if (result.HasValue)
                {
                    (businessResponse.InsertedItem as ralsarel_tbl_kullanicilar).id = Convert.ToInt16(result.FirstTable.Rows[0][0]);
                    logItem = businessResponse.InsertedItem as ralsarel_tbl_kullanicilar;
                    GenerateLogObjectUser();
                    businessResponse.IsTransactionSuccess = true;
                }
            }
            catch
            {
                // The exception is dropped without logging, so callers see only the false flag.
                businessResponse.IsTransactionSuccess = false;
            }

            return businessResponse;
        }

        protected void GenerateLogObjectUser()
        {
            if (logItem != null)
            {
                // TransactionLogs is replaced rather than appended to, so after each call it holds
                // only this one entry.
                TransactionLogs = new System.Collections.Generic.List<ralsarel_tbl_user_log>();

                ralsarel_tbl_user_log log = new ralsarel_tbl_user_log();
                log.other = logItem.kullanici_adi;
                // The description embeds the user name; for a kullanici_adi of "demo" it reads
                // "Kullanıcı güncelleme - demo".
                string className = string.Format("Kullanıcı güncelleme - {0}", logItem.kullanici_adi);
                log.aciklama = className;
                log.log_date = DateTime.Now;
                log.log_time = DateTime.Now;
                log.operation_type = (int)ProjectEnums.LogIslemTipleri.KullaniciEkleme;
                log.obj_name = logItem.kullanici_adi;
                // target_id takes the id that was just written back from the insert result.
                log.target_id = (int)logItem.id;
                log.transaction_name = "KullanicilarInsertTransaction";
                TransactionLogs.Add(log);
            }
        }

        #endregion
    }
}
