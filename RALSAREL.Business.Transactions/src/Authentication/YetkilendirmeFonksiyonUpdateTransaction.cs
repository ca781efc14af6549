/*
 * Saves a user type's page permissions. Each AuthenticationFunction is encoded back into its
 * pipe-separated column on the request's ralsarel_tbl_yetkilendirme_fonksiyon row, and
 * fun_yetkilendirme_fonksiyon_update is called. It writes the same format that
 * YetkilendirmeFonksiyonSelectByGroupIdTransaction decodes. After the update, logItem is set and
 * GenerateLogObjectUser runs KullaniciTipleriSelectByIdTransaction to fetch the group's name for a
 * single log entry.
 */
using RALSAREL.Common.Constants.Enums;
using System;
using System.Collections.Generic;
using System.Reflection;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Authentication;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Authentication
{
    /// <summary>
    /// Yetkilendirme fonksiyonlarını güncellemek için gerekli Transaction yapısıdır.
    /// </summary>
    public class YetkilendirmeFonksiyonUpdateTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Holds the saved row between ExecuteTransaction and GenerateLogObjectUser; assigned only
        /// after the update call returned.
        /// </summary>
        ralsarel_tbl_yetkilendirme_fonksiyon logItem;
        public override RALSAREL.Common.Objects.Enums.AuthenticationFunctionType FunctionType
        {
            get { return RALSAREL.Common.Objects.Enums.AuthenticationFunctionType.YetkilendirmeFonksiyonIslemleri; }
        }

        public override RALSAREL.Common.Objects.Enums.AuthenticationOperationType OperationType
        {
            get { return RALSAREL.Common.Objects.Enums.AuthenticationOperationType.Update; }
        }

        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            YetkilendirmeFonksiyonUpdateRequest req = RequestMessage as YetkilendirmeFonksiyonUpdateRequest;
            YetkilendirmeFonksiyonUpdateResponse res = new YetkilendirmeFonksiyonUpdateResponse();
            // AutFunction is changed in place, so the request's object carries the encoded values
            // after this call.
            ralsarel_tbl_yetkilendirme_fonksiyon autFunctionItem = req.AutFunction;

            // This loop runs outside the try, so an unknown OpDataBaseName or a null request
            // throws from the method instead of giving a failed response.
            foreach (var item in req.PageFunctionList)
            {
                // A disable flag wins over its checkbox and writes "2"; otherwise Convert.ToInt32
                // turns the bool into "1" or "0". Example: select on, add off, update disabled and
                // the rest on gives "1|0|2|1|1|1|1".
                string str = Convert.ToInt32(item.OpSelect).ToString() + "|" + (item.OpAddDisable ? "2" : Convert.ToInt32(item.OpAdd).ToString()) + "|" + (item.OpUpdateDisable ? "2" : Convert.ToInt32(item.OpUpdate).ToString()) + "|" +
                    (item.OpDeleteDisable ? "2" : Convert.ToInt32(item.OpDelete).ToString()) + "|" + (item.OpAddPastDisable ? "2" : Convert.ToInt32(item.OpAddPast).ToString()) + "|" + (item.OpUpdatePastDisable ? "2" : Convert.ToInt32(item.OpUpdatePast).ToString()) + "|" + (item.OpDeletePastDisable ? "2" : Convert.ToInt32(item.OpDeletePast).ToString());
                PropertyInfo pInfo = autFunctionItem.GetType().GetProperty(item.OpDataBaseName);
                // Convert.ChangeType converts the string to the property's type; for string
                // columns it stays unchanged.
                pInfo.SetValue(autFunctionItem, Convert.ChangeType(str, pInfo.PropertyType), null);
            }

            ICommandExecuter executer = Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                ParameterBag paramBag = ParameterHelper.UpdateParametersBuilder.Build<ralsarel_tbl_yetkilendirme_fonksiyon>(autFunctionItem);
                executer.ExecuteSpReader("fun_yetkilendirme_fonksiyon_update", paramBag);
                logItem = autFunctionItem;
                
                GenerateLogObjectUser();
                res.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                res.IsTransactionSuccess = false;
            }
            return res;
        }
        /// <summary>
        /// Log objesini Grup bazlı generate eder.
        /// </summary>
        protected void GenerateLogObjectUser()
        {
            if (logItem != null)
            {
                // The group name comes from a nested select-by-id call that uses user_type as the
                // id. If that lookup fails, no log entry is created and TransactionLogs is left as
                // it was, while the update still counts as successful.
                KullaniciTipleriSelectByIdTransaction ktSel = new KullaniciTipleriSelectByIdTransaction();
                ObjectSelectByIdRequest ktSelReq = new ObjectSelectByIdRequest();
                ktSelReq.id = logItem.user_type;
                ObjectSelectByIdResponse ktSelRes = ktSel.ExecuteTransaction(ktSelReq) as ObjectSelectByIdResponse;
                if (ktSelRes.IsTransactionSuccess)
                {
                    // Replacing the list leaves only this one entry in TransactionLogs.
                    TransactionLogs = new List<ralsarel_tbl_user_log>();
                    ralsarel_tbl_user_log log = new ralsarel_tbl_user_log();
                    log.aciklama = string.Format("Yetki güncelleme - {0}", (ktSelRes.SelectedByIdItem as ralsarel_tbl_kullanici_tipleri).isim);
                    log.log_date = DateTime.Now;
                    log.log_time = DateTime.Now;
                    log.operation_type = (int)ProjectEnums.LogIslemTipleri.YetkiDegistirme;
                    log.obj_name = "Yetki güncelleme";
                    log.target_id = logItem.user_type;
                    log.transaction_name = "YetkilendirmeFonksiyonUpdateTransaction";
                    TransactionLogs.Add(log);
                }
            }
        }
    }
}
