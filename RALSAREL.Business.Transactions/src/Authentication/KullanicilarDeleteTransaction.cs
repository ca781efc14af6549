/*
 * Deletes one user through the fun_kullanicilar_delete stored function and records one audit entry
 * for the deletion. ExecuteTransaction takes the user from the request's DeleteItem or, when that
 * is absent, from the request's bare id. It passes the id and the TamamenSil flag to the database,
 * stores the user in logItem, and calls GenerateLogObjectUser, which reads that field to fill
 * TransactionLogs. Any exception in these steps only marks the response as failed, with no message
 * text.
 */
using RALSAREL.Common.Constants.Enums;
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Reflection;

namespace RALSAREL.Business.Transactions.Authentication
{
    public class KullanicilarDeleteTransaction : BaseBusinessTransaction
    {
        private const string IdentifyColumnField = "id";
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Set only after the stored function returns, so GenerateLogObjectUser reads the user just
        /// deleted; a call that throws earlier never assigns it.
        /// </summary>
        private ralsarel_tbl_kullanicilar logItem;

        #region Properties

        public override AuthenticationFunctionType FunctionType
        {
            get { return AuthenticationFunctionType.KULLANICI_YETKILENDIRME; }
        }

        public override AuthenticationOperationType OperationType
        {
            get { return AuthenticationOperationType.DELETE; }
        }

        #endregion

        #region Methods

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            DeleteUserRequest CurrentRequest = RequestMessage as DeleteUserRequest;
            ObjectDeleteResponse businessResponse = new ObjectDeleteResponse();

            ralsarel_tbl_kullanicilar CurrentItem = null;
            string CurrentIDValue = string.Empty;
            PropertyInfo prop = null;

            var executer = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                if(CurrentRequest != null && CurrentRequest.DeleteItem != null)
                {
                    CurrentItem = CurrentRequest.DeleteItem as ralsarel_tbl_kullanicilar;
                    // The id is read by reflection through IdentifyColumnField, and the same
                    // property name later forms the "_id" parameter name.
                    prop = CurrentItem.GetType().GetProperty(IdentifyColumnField);

                    if (prop.GetValue(CurrentItem, null) != null)
                    {
                        CurrentIDValue = prop.GetValue(CurrentItem, null).ToString();
                    }
                }
                else if (CurrentRequest != null)
                {
                    CurrentItem = new ralsarel_tbl_kullanicilar();
                    prop = CurrentItem.GetType().GetProperty(IdentifyColumnField);
                    CurrentIDValue = CurrentRequest.id.ToString();
                    // Convert.ToInt16 throws OverflowException for ids outside -32768..32767, and
                    // the catch then reports failure; the id is set so the log entry can name its
                    // target.
                    CurrentItem.id = Convert.ToInt16(CurrentRequest.id);
                }
                else
                {
                    businessResponse.IsTransactionSuccess = false;
                    log.Warn("CurrentRequest ve CurrentItem null geldi.");
                    return businessResponse;
                }

                ParameterBag paramBag = new ParameterBag();
                // The parameter name is "_" plus the property name, so here it is "_id"; the next
                // parameter passes the request's TamamenSil flag unchanged.
                paramBag.AddNewParameter("_" + prop.Name, CurrentIDValue);
                paramBag.AddNewParameter("_delete_permenantly", CurrentRequest.TamamenSil);

                executer.ExecuteSpReader("fun_kullanicilar_delete", paramBag);

                logItem = CurrentItem;
                // Must follow the assignment to logItem, because GenerateLogObjectUser does
                // nothing while that field is null.
                GenerateLogObjectUser();
                businessResponse.IsTransactionSuccess = true;
            }
            catch
            {
                businessResponse.IsTransactionSuccess = false;
            }

            return businessResponse;
        }

        /// <summary>
        /// Replaces TransactionLogs with a list holding one entry built from logItem: the user name
        /// fills other and obj_name, and the id becomes target_id; a null logItem leaves the list
        /// untouched.
        /// </summary>
        protected void GenerateLogObjectUser()
        {
            if (logItem != null)
            {
                TransactionLogs = new System.Collections.Generic.List<ralsarel_tbl_user_log>();

                ralsarel_tbl_user_log log = new ralsarel_tbl_user_log();
                log.other = logItem.kullanici_adi;
                string className = string.Format("Kullanıcı güncelleme - {0}", logItem.kullanici_adi);
                log.aciklama = className;
                log.log_date = DateTime.Now;
                log.log_time = DateTime.Now;
                log.operation_type = (int)ProjectEnums.LogIslemTipleri.KullaniciSilme;
                log.obj_name = logItem.kullanici_adi;
                // The id path sets id on the blank item, so the log targets the deleted user.
                log.target_id = (int)logItem.id;
                log.transaction_name = "KullanicilarDeleteTransaction";
                TransactionLogs.Add(log);
            }
        }

        #endregion
    }
}
