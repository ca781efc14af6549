/*
 * Updates a user row through fun_kullanicilar_update and then records one user-log entry naming
 * that user. ExecuteTransaction builds the parameters from the entity, runs the call, stores the
 * entity in logItem and calls GenerateLogObjectUser. GenerateLogObjectUser reads logItem to fill
 * the inherited TransactionLogs list. The response returns the same entity it was given.
 */
using RALSAREL.Common.Constants.Enums;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.Authentication;
using RALSAREL.Business.Transactions.BaseClasses.Objects;

namespace RALSAREL.Business.Transactions.Authentication
{
    /// <summary>
    /// Kullanıcılar bilgilerini güncellemek için kullanılan Sınıf yapısıdır.
    /// </summary>
    public class KullanicilarUpdateTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Shared between ExecuteTransaction and GenerateLogObjectUser. It must be set before the
        /// log is generated, and it is assigned only after the update call returned without
        /// throwing.
        /// </summary>
        ralsarel_tbl_kullanicilar logItem;
        public override RALSAREL.Common.Objects.Enums.AuthenticationFunctionType FunctionType
        {
            get { return RALSAREL.Common.Objects.Enums.AuthenticationFunctionType.UserGrupDefinition; }
        }

        public override RALSAREL.Common.Objects.Enums.AuthenticationOperationType OperationType
        {
            get { return RALSAREL.Common.Objects.Enums.AuthenticationOperationType.Update; }
        }

        /// <summary>
        /// Transaction businness katmanı metodu.
        /// </summary>
        /// <param name="RequestMessage">Transaction Request Mesajı</param>
        /// <returns>Transaction Response Mesajı</returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectUpdateRequest reqUpdate = RequestMessage as ObjectUpdateRequest;
            ObjectUpdateResponse resUpdate = new ObjectUpdateResponse();
            // This cast and dereference run before the try, so RequestMessage must be a non-null
            // ObjectUpdateRequest or the exception leaves the method instead of becoming a failed
            // response.
            ralsarel_tbl_kullanicilar updateItem = reqUpdate.UpdateItem as ralsarel_tbl_kullanicilar;
            ICommandExecuter executer = Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                // UpdateParametersBuilder takes the parameter names and values from the entity's
                // properties, so the entity's shape decides what the function receives.
                ParameterBag paramBag = ParameterHelper.UpdateParametersBuilder.Build<ralsarel_tbl_kullanicilar>(updateItem);
                executer.ExecuteSpReader("fun_kullanicilar_update", paramBag);

                logItem = updateItem;
                
                GenerateLogObjectUser();
                resUpdate.IsTransactionSuccess = true;
                resUpdate.UpdatedItem = updateItem;
            }
            catch
            {
                resUpdate.IsTransactionSuccess = false;
            }

            return resUpdate;
        }
        /// <summary>
        /// Log Objesini generate eder.
        /// </summary>
        protected void GenerateLogObjectUser()
        {
            if (logItem != null)
            {
                // A new list replaces any earlier TransactionLogs, so after each run it holds
                // exactly one entry for the last updated user.
                TransactionLogs = new List<ralsarel_tbl_user_log>();
                ralsarel_tbl_user_log log = new ralsarel_tbl_user_log();
                log.other = logItem.kullanici_adi;
                log.aciklama = string.Format("Kullanıcı güncelleme - {0}", logItem.kullanici_adi);
                log.log_date = DateTime.Now;
                log.log_time = DateTime.Now;
                log.operation_type = (int)ProjectEnums.LogIslemTipleri.KullaniciGuncelleme;
                log.obj_name = logItem.kullanici_adi;
                // If id holds a value outside the int range, Convert.ToInt32 throws. Because this
                // runs inside ExecuteTransaction's try, the response is then marked failed even
                // though the update already ran.
                log.target_id = Convert.ToInt32(logItem.id);
                log.transaction_name = "KullanicilarUpdateTransaction";
                TransactionLogs.Add(log);
            }
        }
    }
}
